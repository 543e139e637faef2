/*
 * Drives the page through Host with lines of the form name=value and checks the text that
 * Host.Show prints. Run starts a fresh page on each call, so the tests share no state. Print holds
 * one full set of inputs, and each test takes a slice of it.
 */
using System.Linq;
using Xunit;

public class MainPageTests
{
    static readonly string[] Print = { "Filament Cost=25", "Total grams=1000", "Filament length used (in meters)=10", "Material=ABS", "Printing time=02:30", "Cost per hour=40", "Markup in percent=0.2" };

    static string Run(params string[] lines)
    {
        var page = Host.Start();
        foreach (var line in lines) Host.Type(page, line);
        return Host.Show(page);
    }

    /// <summary>
    /// 25 / 1000 = 0.025, shown rounded to 0.03.
    /// </summary>
    [Fact] public void PricePerGram() => Assert.Contains($"Price per gram: {0.03:c}", Run(Print[..2]));
    /// <summary>
    /// 10 m of ABS at 0.025 per gram is about 0.625.
    /// </summary>
    [Fact] public void MaterialCost() => Assert.Contains($"Total material cost: {0.63:c}", Run(Print[..4]));
    [Fact] public void ChoosingAnotherMaterial() => Assert.Contains($"Total material cost: {0.75:c}", Run(Print[..4].Append("Material=PLA").ToArray()));
    /// <summary>
    /// Print[4..6] holds only the time and the rate: 150 minutes at 40 per hour.
    /// </summary>
    [Fact] public void LaborCost() => Assert.Contains($"Labor cost: {100:c}", Run(Print[4..6]));
    [Fact] public void FinalPrice() => Assert.Contains($"Final Price: {120.75:c}", Run(Print));

    [Fact]
    public void Reset()
    {
        // Host.Type clicks the Reset button because the whole line equals its text.
        var shown = Run(Print.Append("Reset").ToArray());
        foreach (var field in new[] { "Filament length used (in meters): 0", $"Price per gram: {0:c}", "Printing time: 00:00", $"Cost per hour: {30:c}", "Markup in percent: 0.1", $"Final Price: {0:c}" })
            Assert.Contains(field, shown);
    }

    [Fact]
    public void NoGramsOrNoMaterialCostNothing()
    {
        Assert.Contains($"Price per gram: {0:c}", Run("Filament Cost=25", "Total grams=1000", "Total grams=0"));
        // Print[..3] selects no material, so density counts as 0.
        Assert.Contains($"Total material cost: {0:c}", Run(Print[..3]));
    }
}
