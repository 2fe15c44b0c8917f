using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels.Berechnungsvorgaben;

/// <summary>
/// One row of the report's table of permitted flow velocities: a section type and its highest velocity in each drinking-water medium.
/// </summary>
public class ZulässigeFließgeschwindigkeitTabellenZeile
{
    public string Teilstreckentyp { get; set; }
    public StrömungsGeschwindigkeit PwcGeschwindigkeit { get; set; }
    public StrömungsGeschwindigkeit PwhGeschwindigkeit { get; set; }
    public StrömungsGeschwindigkeit PwccGeschwindigkeit { get; set; }
    public StrömungsGeschwindigkeit PwhcGeschwindigkeit { get; set; }
    public StrömungsGeschwindigkeit PwcAbGeschwindigkeit { get; set; }
    public StrömungsGeschwindigkeit NpwGeschwindigkeit { get; set; }
    public StrömungsGeschwindigkeit HydrGeschwindigkeit { get; set; }
}
