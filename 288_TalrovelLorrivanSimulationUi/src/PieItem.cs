/*
 * Describes one pie slice: its type, its share, a solid brush made from the given colour, and a
 * label that defaults to the display value of the type.
 */
using System.Windows.Media;
using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Lorrivan.Simulation.Ui;

public class PieItem
{
    public PieItem(PieItemType itemType, Color sliceColor, double anteil, string? name = null)
    {
        PieItemType = itemType;
        SliceColor = new SolidColorBrush(sliceColor);
        Anteil = anteil;
        // Name has no setter, so this fallback is fixed when the item is created.
        Name = name ?? EnumTranslator.GetDisplayValue(itemType);
    }

    public PieItemType PieItemType { get; set; }
    public Brush SliceColor { get; set; }
    public string Name { get; }
    public double Anteil { get; set; }
}
