/*
 * Holds the inputs for pricing a 3D print and derives material cost, labor cost and final price
 * from them. Each setter stores its value and raises one PropertyChanged with a null name, which
 * tells listeners that every property may have changed, so the computed read-only properties
 * refresh too. FilamentCost and FilamentGrams raise it indirectly, through ComputePricePerGram
 * writing PricePerGram.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace _3DPrintingCostCalculator.Shared
{
    public class Material
    {
        public string Name { get; set; }
        public float Density { get; set; } // g/cm³
        /// <summary>
        /// Returning Name lets code that matches items by their string, such as Host.Type's picker
        /// lookup, find a material by its name.
        /// </summary>
        public override string ToString() => Name;
    }

    public class ViewModel_Main : INotifyPropertyChanged
    {
        /// <summary>
        /// Cost per hour starts at 30, and markup starts at 0.10, a fraction meaning 10 percent;
        /// the other fields start at zero.
        /// </summary>
        float filamentCost, filamentGrams, pricePerGram, filamentLengthUsed, costPerHour = 30.0f, markupInPercent = 0.10f;
        int printingTimeInMinutes;
        Material selectedMaterials;

        public event PropertyChangedEventHandler PropertyChanged;
        void Changed() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));

        public List<Material> Materials { get; } = new List<Material>
        {
            new Material { Name = "PLA", Density = 1.24f },
            new Material { Name = "ABS", Density = 1.04f },
            new Material { Name = "PETG", Density = 1.27f },
            new Material { Name = "TPU", Density = 1.21f },
            new Material { Name = "Nylon", Density = 1.14f },
        };

        public Material SelectedMaterials { get => selectedMaterials; set { selectedMaterials = value; Changed(); } }
        public float FilamentCost { get => filamentCost; set { filamentCost = value; ComputePricePerGram(); } }
        public float FilamentGrams { get => filamentGrams; set { filamentGrams = value; ComputePricePerGram(); } }
        /// <summary>
        /// Zero grams gives a price of 0 instead of a float division by zero; otherwise 25 / 1000
        /// gives 0.025.
        /// </summary>
        void ComputePricePerGram() => PricePerGram = filamentGrams == 0 ? 0 : filamentCost / filamentGrams;
        public float PricePerGram { get => pricePerGram; set { pricePerGram = value; Changed(); } }
        /// <summary>
        /// Length is in meters, and TotalMaterialCost multiplies it by 100 to get centimeters. With
        /// no material selected, density counts as 0, so the cost is 0. For example, 10 m of ABS
        /// weighs about 25.0 g, which at 0.025 per gram costs about 0.625.
        /// </summary>
        public float FilamentLengthUsed { get => filamentLengthUsed; set { filamentLengthUsed = value; Changed(); } }
        // 1.75 mm filament: π × (0.0875 cm)² × length in cm × density gives the grams used.
        public float TotalMaterialCost => (float)(Math.PI * 0.0875 * 0.0875 * filamentLengthUsed * 100 * (selectedMaterials?.Density ?? 0)) * pricePerGram;
        public int PrintingTimeInMinutes { get => printingTimeInMinutes; set { printingTimeInMinutes = value; Changed(); } }
        /// <summary>
        /// Seconds are truncated: 2 h 30 min 45 s stores 150.
        /// </summary>
        public TimeSpan PrintingTime { get => TimeSpan.FromMinutes(printingTimeInMinutes); set => PrintingTimeInMinutes = (int)value.TotalMinutes; }
        public float CostPerHour { get => costPerHour; set { costPerHour = value; Changed(); } }
        /// <summary>
        /// The 60f keeps the division in float, so 150 minutes at 40 per hour gives 100, not the 80
        /// that integer division would give.
        /// </summary>
        public float LaborCost => printingTimeInMinutes / 60f * costPerHour;
        public float MarkupInPercent { get => markupInPercent; set { markupInPercent = value; Changed(); } }
        /// <summary>
        /// Markup applies to the sum: (0.625 + 100) × 1.2 = 120.75.
        /// </summary>
        public float FinalPrice => (TotalMaterialCost + LaborCost) * (1 + markupInPercent);
    }
}
