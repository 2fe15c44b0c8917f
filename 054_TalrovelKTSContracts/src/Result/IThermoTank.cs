/*
 * Describes a storage tank and its changing charge state. Fixed geometry, connection, flow speed
 * limit and price data are read-only. Temperature limits and the optional demand, buffer and
 * safety volume figures can be set. Lade, SetLadung and SetzeStartZustand change the charge. The
 * GetEnergie… methods and WärmeErzeugerEingeschaltet read the current state, so their results
 * depend on which of those calls came first.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Contracts.Result
{
    public interface IThermoTank
    {
        /// <summary>
        /// Nullable, so these sensor distances may be left unset.
        /// </summary>
        Länge? AbstandTF04 { get; set; }
        Länge? AbstandTF05 { get; set; }
        Länge AbstandUntersterAnschlussZuUntererSchweissnaht { get; }
        Länge AnschlussDurchmesserInnen { get; }
        int AnzahlInKaskade { get; }
        Länge Bauhöhe { get; }
        /// <summary>
        /// Optional volume parts; null means no value has been assigned.
        /// </summary>
        Volumen? BedarfsVolumen { get; set; }
        string Bezeichnung { get; }
        DatanormLink DatanormLink { get; }
        string Kurztext1 { get; }
        string Kurztext2 { get; }

        Durchmesser Durchmesser { get; }
        Länge HöheZylinder { get; }
        Länge Kippmass { get; }
        Volumen KlöpperbodenVolumen { get; }
        KvWert KvWert { get; }

        /// <summary>
        /// Separate speed limits for recharging, draw-off and circulation flows.
        /// </summary>
        StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitNachladung { get; }

        StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZapfung { get; }

        StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZirkulation { get; }
        Länge MinAufstellFlächenBreite { get; }
        Länge MinAufstellFlächenTiefe { get; }
        Volumen NutzbaresVolumen { get; }
        Länge NutzbareZylinderHöhe { get; }
        double Preis { get; }
        Volumen? RücklaufPufferVolumen { get; set; }
        Volumen? SicherheitsZuschlagsVolumen { get; set; }
        /// <summary>
        /// Writable temperature bounds for the tank's charge calculations.
        /// </summary>
        Temperatur TemperaturMax { get; set; }
        Temperatur TemperaturMin { get; set; }
        Volumen Volumen { get; }

        /// <summary>
        /// The first result reflects the current charge, the second a full charge, and the third
        /// the energy that can still be added.
        /// </summary>
        Energie GetEnergieInhalt();
        Energie GetEnergieInhaltBeiVollerLadung();
        Energie GetNochZuführbareEnergie();
        Energie GetRücklaufPufferEnergieInhaltBeiVollerLadung();
        /// <summary>
        /// Lade adds an energy amount, SetLadung sets the charge as a ratio, and SetzeStartZustand
        /// resets to the starting state.
        /// </summary>
        void Lade(Energie energie);
        void SetLadung(Verhältnis ladung);
        void SetzeStartZustand();
        bool WärmeErzeugerEingeschaltet();
    }
}
