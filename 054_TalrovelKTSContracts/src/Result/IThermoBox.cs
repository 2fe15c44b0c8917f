/*
 * Describes a selected thermo box: fixed catalogue data such as dimensions, plate count, pump and
 * price, plus a few settable members. The cascade count, short texts and flow and power figures
 * can be set after selection. Pressure losses are computed on demand for a given flow rate,
 * separately for the primary side and the secondary side.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Contracts.Options;

namespace Talrovel.KTS.Contracts.Result
{
    public interface IThermoBox
    {
        /// <summary>
        /// Unlike the tank's cascade count, this one is writable.
        /// </summary>
        int AnzahlInKaskade { get; set; }
        ThermoBoxAusführung Ausführung { get; }
        GeraeteTyp GeraeteTyp { get; }
        string Bezeichnung { get; }
        DatanormLink DatanormLink { get; }
        string Kurztext1 { get; set; }
        string Kurztext2 { get; set; }
        Volumenstrom EntnahmeVolumenstrom { get; set; }
        Volumenstrom MaximaleEntnahme { get; set; }
        Leistung MaximalEntnehmbareLeistung { get; set; }
        Länge MinAufstellFlächenBreite { get; }
        Länge MinAufstellFlächenTiefe { get; }
        int Nennweite { get; }
        int PlattenAnzahl { get; }
        double Preis { get; }
        string PumpenBezeichnung { get; }
        KtsPumpenKennlinie PumpenKennlinie { get; }
        Temperatur TemperaturSekundärEingang { get; }

        /// <summary>
        /// Both methods take a flow rate and return that side's pressure loss.
        /// </summary>
        DruckVerlust GetDruckverlustPrimär(Volumenstrom volumenstrom);
        DruckVerlust GetDruckverlustSekundär(Volumenstrom volumenstrom);
    }
}
