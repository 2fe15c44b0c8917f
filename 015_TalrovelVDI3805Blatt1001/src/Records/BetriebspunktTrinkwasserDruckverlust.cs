using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt1001.Records;

/// <summary>
///     Satzart 1001-710.04
///     Betriebspunkt Trinkwasser kalt - warm
///     von Blatt 1001
///     VDI 3805 Blatt 1001
/// </summary>
[VdiRecord(1001, "710.04", "Betriebspunkt Trinkwasser Druckverlust Hydraulische Daten (Trinkwasser kalt - Trinkwasser warm) (710.04)", "700")]
public class BetriebspunktTrinkwasserDruckverlustKaltWarm(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : BetriebspunktTrinkwasserDruckverlust(vdi3805Library, originalData, recordInformation)
{
	// nur Eltern-Satzart
}

/// <summary>
///     Satzart 1001-710.05
///     Betriebspunkt Trinkwasser Zirkulation - warm
///     von Blatt 1001
///     VDI 3805 Blatt 1001
/// </summary>
[VdiRecord(1001, "710.05", "Betriebspunkt Trinkwasser Druckverlust Hydraulische Daten (Trinkwasserzirkulation–Trinkwasserwarm) (710.05)", "700")]
public class BetriebspunktTrinkwasserDruckverlustZirkulationWarm(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : BetriebspunktTrinkwasserDruckverlust(vdi3805Library, originalData, recordInformation)
{
	// nur Eltern-Satzart
}

/// <summary>
///     Satzart 1001-710.08
///     Betriebspunkt Heizung primär
///     <para>von Blatt 1001</para>
///     <para>VDI 3805 Blatt 1001</para>
/// </summary>
[VdiRecord(1001, "710.08", "Betriebspunkt Heizung Druckverlust Hydraulische Daten Heizung (primär) (710.08)", "700")]
public class BetriebspunktDruckverlustHeizungPrimaer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : BetriebspunktTrinkwasserDruckverlust(vdi3805Library, originalData, recordInformation)
{
	// nur Eltern-Satzart
}

/// <summary>
///     Satzart 1001-710.07
///     Betriebspunkt Heizung zur Trinkwarmwasserbereitung
///     <para>von Blatt 1001</para>
///     <para>VDI 3805 Blatt 1001</para>
/// </summary>
[VdiRecord(1001, "710.07", "Betriebspunkt Heizung Druckverlust Hydraulische Daten Heizung zur Trinkwarmwasserbereitung (710.07)", "700")]
public class BetriebspunktDruckverlustHeizung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : BetriebspunktTrinkwasserDruckverlust(vdi3805Library, originalData, recordInformation)
{
	// nur Eltern-Satzart
}

/// <summary>
///     Satzart 1001-710.09
///     Betriebspunkt Heizung sekundär
///     <para>von Blatt 1001</para>
///     <para>VDI 3805 Blatt 1001</para>
/// </summary>
[VdiRecord(1001, "710.09", "Betriebspunkt Heizung Druckverlust Hydraulische Daten Heizung (sekundär) (710.09)", "700")]
public class BetriebspunktDruckverlustHeizungSekundaer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : BetriebspunktTrinkwasserDruckverlust(vdi3805Library, originalData, recordInformation)
{
	// nur Eltern-Satzart
}

/// <summary>
///     Satzart 1001-710.06
///     Betriebspunkt Trinkwasser kalt - kalt
///     von Blatt 1001
///     VDI 3805 Blatt 1001
/// </summary>
[VdiRecord(1001, "710.06", "Betriebspunkt Trinkwasser Druckverlust Hydraulische Daten (Trinkwasserkalt–Trinkwasserkalt) (710.06)", "700")]
public class BetriebspunktTrinkwasserDruckverlustKaltKalt(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : BetriebspunktTrinkwasserDruckverlust(vdi3805Library, originalData, recordInformation)
{
	// nur Eltern-Satzart
}

/// <summary>
///     Elternsatzart: 1001-710
///     Index bezogen auf Betriebspunkt Trinkwasser Druckverlust, Hydraulische Daten
///     <para>VDI 3805 Blatt 1001</para>
/// </summary>
public abstract class BetriebspunktTrinkwasserDruckverlust(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : Vdi3805RecordIndexed(vdi3805Library, originalData, recordInformation)
{
	/// <summary>
	///     Eltern-Satzart
	/// </summary>
	[Browsable(false)]
	public WohnungsUebergabeStationGrunddaten ParentRecord => null;

	[Category("Satzdaten")]
	[VdiDisplayName(3, "Druckverlust", "hPa")]
	public double Druckverlust { get; set; }

	[Category("Satzdaten")]
	[VdiDisplayName(4, "Massenstrom", "kg/h")]
	public double Massenstrom { get; set; }
}
