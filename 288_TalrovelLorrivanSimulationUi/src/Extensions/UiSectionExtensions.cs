/*
 * The small pictures of a section row: its medium as a coloured square (DIN 2403 colours of
 * drinking water: cold green, warm red, circulation violet) and, for sections of a ring, a bar
 * that ends with a foot at the ring's last section. Drawn, so that no image file is needed.
 */
using System.Windows;
using System.Windows.Media;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Ui.Model.Implementation;

namespace Talrovel.Lorrivan.Simulation.Ui.Extensions;

public static class UiSectionExtensions
{
    public static ImageSource GetImage(this UiSection section)
    {
        Color color = section.Medium switch
        {
            Medium.PWC => Colors.Green,
            Medium.PWH => Colors.Red,
            Medium.PWH_C or Medium.PWC_C => Colors.DarkViolet,
            _ => Colors.Gray
        };
        return Freeze(new DrawingImage(new GeometryDrawing(new SolidColorBrush(color), null, new RectangleGeometry(new Rect(0, 0, 16, 16)))));
    }

    public static ImageSource GetRingTypeImage(this UiSection section)
    {
        if (string.IsNullOrEmpty(section.RingId))
            return null;

        var geometry = new GeometryGroup();
        geometry.Children.Add(new RectangleGeometry(new Rect(6, 0, 4, 16)));
        if (section.IsLastRingSection)
            geometry.Children.Add(new RectangleGeometry(new Rect(6, 12, 10, 4)));
        return Freeze(new DrawingImage(new GeometryDrawing(Brushes.Black, null, geometry)));
    }

    private static ImageSource Freeze(DrawingImage image)
    {
        image.Freeze();
        return image;
    }
}
