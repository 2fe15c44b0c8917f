/*
 * Ablauf holds the data for one drainage run: its system, its Entwässerungsablauf, its flow path
 * number, its medium and the flow of its first section, all settable only inside the assembly,
 * plus a publicly settable optional existing backwater height.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators;

internal class Ablauf
{
    public IAbwassersystem Abwassersystem { get; internal set; }
    public Entwässerungsablauf EntwässerungsAblauf { get; internal set; }
    public int FließwegNummer { get; internal set; }
    public Medium Medium { get; internal set; }
    /// <summary>
    /// True only for the Notentwässerung and Vorgehängt media; every other Medium value yields
    /// false.
    /// </summary>
    public bool IstNotenwässerung => Medium == Medium.Notentwässerung || Medium == Medium.Vorgehängt;
    public Volumenstrom? VolumenstromDerErstenTeilstrecke { get; internal set; }

    public Länge? VorhandeneStauhöhe { get; set; }
}
