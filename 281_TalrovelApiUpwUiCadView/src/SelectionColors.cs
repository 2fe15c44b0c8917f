/*
 * Holds fixed WPF colors, one per medium or line type, grouped as drinking water, flushing and
 * hydraulic lines, ventilation, drainage, and heating and cooling. Every color is fully opaque:
 * each FromArgb call passes alpha 255, and the named Colors values used here are opaque. The
 * fields are static readonly, so their values are fixed once the type initializes. Several media
 * share a color, so a color alone does not always identify a medium.
 */
using System.Windows.Media;

namespace Talrovel.Api.Upw.Ui.CadView;

public static class SelectionColors
{
    public static readonly Color KaltwasserColor = Color.FromArgb(255, 102, 204, 0);
    public static readonly Color WarmwasserColor = Color.FromArgb(255, 255, 0, 0);
    public static readonly Color ZirkulationPwhColor = Color.FromArgb(255, 255, 0, 255);
    public static readonly Color ZirkulationPwcColor = Color.FromArgb(255, 0, 153, 76);

    /// <summary>
    /// Same RGB as LüftungsColor below.
    /// </summary>
    public static readonly Color SpülColor = Color.FromArgb(255, 127, 191, 255);
    /// <summary>
    /// Also used for RegenwasserColor, RegenwasserGrundleitungsColor and HeizungsRücklaufColor.
    /// </summary>
    public static readonly Color NpwColor = Colors.Blue;
    public static readonly Color HydrColor = Color.FromArgb(255, 255, 127, 0);

    public static readonly Color LüftungsColor = Color.FromArgb(255, 127, 191, 255);

    public static readonly Color SchmutzWasserColor = Color.FromArgb(255, 127, 95, 63);
    public static readonly Color SchmutzWasserGrundleitungsColor = Colors.Red;
    /// <summary>
    /// Same magenta as ZirkulationPwhColor.
    /// </summary>
    public static readonly Color MischwasserColor = Color.FromArgb(255, 255, 0, 255);
    public static readonly Color FettLeitungsColor = Color.FromArgb(255, 255, 191, 0);
    public static readonly Color VakuumColor = Color.FromArgb(255, 0, 204, 153);
    public static readonly Color RegenwasserColor = Colors.Blue;
    public static readonly Color RegenwasserGrundleitungsColor = Colors.Blue;
    public static readonly Color RegenwasserDruckentwässerungsColor = Color.FromArgb(255, 0, 191, 255);
    public static readonly Color NotEntleerungsColor = Color.FromArgb(255, 204, 0, 0);
    public static readonly Color NotEntleerungsDruckentwässerungsColor = Colors.Red;

    public static readonly Color HeizungsVorlaufColor = Colors.Red;
    public static readonly Color HeizungsRücklaufColor = Colors.Blue;
    public static readonly Color KälteVorlaufColor = Color.FromArgb(255, 102, 204, 102);
    public static readonly Color KälteRücklaufColor = Color.FromArgb(255, 102, 204, 204);
    public static readonly Color EinrohrHeizungsColor = Colors.BlueViolet;
}
