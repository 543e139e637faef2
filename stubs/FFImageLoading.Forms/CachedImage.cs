// Stand-in for FFImageLoading's CachedImage, which no registry serves here: a plain Xamarin.Forms Image.
namespace FFImageLoading.Forms
{
    public class CachedImage : Xamarin.Forms.Image { }
}
