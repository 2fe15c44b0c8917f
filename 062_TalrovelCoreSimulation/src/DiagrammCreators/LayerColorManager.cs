/*
 * Maps each section layer to a drawing colour: Twc gets a custom green, and any layer not listed
 * falls back to dark green.
 */
using Talrovel.Core.Simulation.Network;
using System.Drawing;

namespace Talrovel.Core.Simulation.DiagrammCreators;
internal static class LayerColorManager
{
    private static readonly Color TwcColor = Color.FromArgb(255, 0, 153, 76);

    public static Color ColorFromLayer(SectionLayer sectionLayer) => sectionLayer switch
    {
        SectionLayer.Tww => Color.Red,
        SectionLayer.Twz => Color.Purple,
        SectionLayer.Twc => TwcColor,
        _ => Color.DarkGreen,
    };
}
