/*
 * Maps each pipe medium to a drawing colour and a trade code through one static table, and turns
 * component geometry into VectorDraw points and lines. The lookups come in enum and string forms,
 * and the string forms parse the name case-insensitively before using the same table. Each lookup
 * has its own fallback for a medium that is missing from the table or cannot be parsed, so a
 * caller gets gray, purple, "Unknown" or null depending on the method used. CreateLine draws a
 * component as one line between its first two connections and colours it from the same table.
 */
namespace Talrovel.Api.Upw.Ui.CadView.Services;

using Contracts;
using Talrovel.Api.Upw.Ui.CadView.Services.ConnectionNeighborFinder;
using System.Drawing;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

internal static class UpwVDrawExtensions
{
    /// <summary>
    /// Copies the alpha channel as well as RGB, so a semi-transparent WPF colour stays
    /// semi-transparent in the CAD view.
    /// </summary>
    public static Color ToDrawingColor(this System.Windows.Media.Color color)
    {
        return Color.FromArgb(color.A, color.R, color.G, color.B);
    }

    public static gPoint ToVDrawPoint(this Point3D point3D)
    {
        return new gPoint(point3D.X, point3D.Y, point3D.Z);
    }

    public static gPoint GPoint(this UpwPosition position)
    {
        return new gPoint(position.X, position.Y, position.Z);
    }

    /// <summary>
    /// Each entry pairs a display colour with a trade code. Undefined is listed explicitly, so it
    /// gets black and "TW" rather than any method's fallback. A medium in the enum but not in this
    /// table falls to the different per-method defaults below.
    /// </summary>
    private static readonly IReadOnlyDictionary<UpwMedium, UpwMediumInfo> MediumInfoDict = new Dictionary<UpwMedium, UpwMediumInfo>
    {
        { UpwMedium.None,                    new UpwMediumInfo(Color.Black,  "TW") },
        { UpwMedium.PWC,                   new UpwMediumInfo(SelectionColors.KaltwasserColor.ToDrawingColor(), "TW") },
        { UpwMedium.PWH,                   new UpwMediumInfo(SelectionColors.WarmwasserColor.ToDrawingColor(), "TW") },
        { UpwMedium.PWH_C,              new UpwMediumInfo(SelectionColors.ZirkulationPwhColor.ToDrawingColor(), "TW") },
        { UpwMedium.PWC_C,              new UpwMediumInfo(SelectionColors.ZirkulationPwcColor.ToDrawingColor(), "TW") },
        { UpwMedium.PWC_AB,                         new UpwMediumInfo(SelectionColors.SpülColor.ToDrawingColor(), "TW") },
        { UpwMedium.NPW,                          new UpwMediumInfo(SelectionColors.NpwColor.ToDrawingColor(), "TW") },
        { UpwMedium.HYDR,                         new UpwMediumInfo(SelectionColors.HydrColor.ToDrawingColor(), "TW") },

        // Abwasser (AW)
        { UpwMedium.SW,                new UpwMediumInfo(SelectionColors.SchmutzWasserColor.ToDrawingColor(), "AW") },
        { UpwMedium.SW_G,   new UpwMediumInfo(SelectionColors.SchmutzWasserGrundleitungsColor.ToDrawingColor(), "AW") },
        { UpwMedium.RW,                  new UpwMediumInfo(SelectionColors.RegenwasserColor.ToDrawingColor(), "AW") },
        { UpwMedium.RW_G,     new UpwMediumInfo(SelectionColors.RegenwasserGrundleitungsColor.ToDrawingColor(), "AW") },
        { UpwMedium.LT,                     new UpwMediumInfo(SelectionColors.LüftungsColor.ToDrawingColor(), "AW") },
        { UpwMedium.AMW,                  new UpwMediumInfo(SelectionColors.MischwasserColor.ToDrawingColor(), "AW") },
        { UpwMedium.NE,               new UpwMediumInfo(SelectionColors.NotEntleerungsColor.ToDrawingColor(), "AW") },
        { UpwMedium.RWDR, new UpwMediumInfo(SelectionColors.RegenwasserDruckentwässerungsColor.ToDrawingColor(), "AW") },
        { UpwMedium.NEDR, new UpwMediumInfo(SelectionColors.NotEntleerungsDruckentwässerungsColor.ToDrawingColor(), "AW") },
        { UpwMedium.VAC,                       new UpwMediumInfo(SelectionColors.VakuumColor.ToDrawingColor(), "AW") },
        { UpwMedium.FT,                 new UpwMediumInfo(SelectionColors.FettLeitungsColor.ToDrawingColor(), "AW") },

        // Heizung (HZ)
        { UpwMedium.VL,              new UpwMediumInfo(SelectionColors.HeizungsVorlaufColor.ToDrawingColor(), "HZ") },
        { UpwMedium.RL,             new UpwMediumInfo(SelectionColors.HeizungsRücklaufColor.ToDrawingColor(), "HZ") },
        { UpwMedium.KVL,                 new UpwMediumInfo(SelectionColors.KälteVorlaufColor.ToDrawingColor(), "HZ") },
        { UpwMedium.KRL,                new UpwMediumInfo(SelectionColors.KälteRücklaufColor.ToDrawingColor(), "HZ") },
        { UpwMedium.EH,              new UpwMediumInfo(SelectionColors.EinrohrHeizungsColor.ToDrawingColor(), "HZ") },
    };

    /// <summary>
    /// Gray is used only by the string-based colour lookup and "Unknown" only by the enum-based
    /// trade lookup, while MediumColor uses its own purple.
    /// </summary>
    private static readonly Color DefaultConnectorColor = Color.Gray;
    private static readonly string DefaultGewerk = "Unknown";

    public static string GetGewerk(this UpwMedium medium)
    {
        if (MediumInfoDict.TryGetValue(medium, out var info))
            return info.Gewerk;

        return DefaultGewerk;
    }

    /// <summary>
    /// Unlike the enum overload, this returns null rather than "Unknown" when the name is null,
    /// does not parse, or parses to a value absent from the table. "pwh" resolves the same
    /// as "PWH".
    /// </summary>
    public static string? GetGewerk(this string? medium)
    {
        if (medium != null && Enum.TryParse<UpwMedium>(medium, ignoreCase: true, out var mediumEnum) &&
            MediumInfoDict.TryGetValue(mediumEnum, out var info))
            return info.Gewerk;

        return null;
    }

    /// <summary>
    /// A null, unparsable or unmapped name gives gray, whereas MediumColor on an unmapped enum
    /// value gives purple. The same unknown medium can therefore draw in two different colours
    /// depending on the path taken.
    /// </summary>
    public static Color GetMediumColor(this string? medium)
    {
        if (medium != null && Enum.TryParse<UpwMedium>(medium, ignoreCase: true, out var mediumEnum) &&
            MediumInfoDict.TryGetValue(mediumEnum, out var info))
            return info.Color;

        return DefaultConnectorColor;
    }

    public static Color MediumColor(this UpwMedium medium)
    {
        if (!MediumInfoDict.TryGetValue(medium, out var info))
            return Color.MediumPurple;
        return info.Color;
    }

    /// <summary>
    /// Averages the connection positions: connections at (0,0,0) and (2,4,6) give a multiplicator
    /// of 0.5 and a centre of (1,2,3). Math.Max stops a component with no connections from dividing
    /// by zero, and because its sums are zero it lands at the origin. Connections is enumerated
    /// four times.
    /// </summary>
    public static gPoint CalculateCenter(this UpwComponent component)
    {
        var multiplicator = 1.0 / Math.Max(1, component.Connections.Count());
        return new gPoint(
            component.Connections.Sum(c => c.Position.X) * multiplicator,
            component.Connections.Sum(c => c.Position.Y) * multiplicator,
            component.Connections.Sum(c => c.Position.Z) * multiplicator);
    }

    /// <summary>
    /// Uses only the first two connections as end points, so any further connections are ignored
    /// and a component with fewer than two throws IndexOutOfRangeException. The pen colour comes
    /// from MediumColor, so an unmapped medium draws in purple.
    /// </summary>
    public static vdHandle CreateLine(this UpwComponent upwComponent, vdDocument vdDocument)
    {
        var connections = upwComponent.Connections.ToArray();
        var entity = new vdLine(vdDocument, connections[0].Position.GPoint(), connections[1].Position.GPoint())
        {
            LineWeight = VdConstLineWeight.WT060,
        };

        vdDocument.Model.Entities.AddItem(entity);
        entity.PenColor = new vdColor(upwComponent.Medium.MediumColor());

        return entity.Handle;
    }
}
