/*
 * Assigns a WPF color to each water-exchange pie category: red, and two fixed RGB shades, all
 * fully opaque.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace Talrovel.Lorrivan.Simulation.Ui.ViewModels;

public static class LorrivanWaterexchangeColors
{
    /// <summary>
    /// Reading the indexer with a PieItemType that has no entry throws KeyNotFoundException.
    /// </summary>
    public static readonly Dictionary<PieItemType, Color> Map = new()
    {
        { PieItemType.NichtAusgetauscht, Colors.Red },
        { PieItemType.Zirkulierend, Color.FromRgb(0x5B, 0x9B, 0xD5) },
        { PieItemType.Ausgetauscht, Color.FromRgb(0x54, 0x82, 0x35) }
    };
}
