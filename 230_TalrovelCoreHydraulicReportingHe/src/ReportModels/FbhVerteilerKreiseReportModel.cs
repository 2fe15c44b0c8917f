/*
 * Holds one row of a floor heating manifold table: the outlet number, the room served and that
 * circuit's length, area, pressure loss and flow.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels;

public class FbhVerteilerKreiseReportModel
{
    /// <summary>
    /// Plain integer number; every other value may be null.
    /// </summary>
    public int AbgangNummer { get; set; }

    public string? RaumNummer { get; set; }

    public string? RaumName { get; set; }

    public Länge? Länge { get; set; }

    public Fläche? Fläche { get; set; }

    public DruckVerlust? DruckVerlust { get; set; }

    public Volumenstrom? Volumenstrom { get; set; }
}
