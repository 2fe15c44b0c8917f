using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using System;
using System.ComponentModel;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse
{
    /// <summary>
    /// Result of one drinking-water pipe section for one operating case; the fluid is always water,
    /// set in the constructor.
    /// </summary>
    [Serializable]
    public class TrinkwasserTeilstreckenErgebnis : FluidTeilstreckenErgebnis
    {
        public TrinkwasserTeilstreckenErgebnis()
        {
            Fluid = Wasser.Fluid;
        }

        /// <summary>
        /// Es wird der Volumenstrom der Teilstrecke angenommen, die es gilt auszulegen (Produktermittlung)
        /// bzw. Die Ergebnisse der Fließteilung stehen im Trinkwasser, da hier nur Wasser transportiert wird.
        /// ACHTUNG: Ist die Teilstrecke in diesen Betriebsfällen nicht zirkulierend, muss Volumenstrom 0 angenommen werden.
        /// </summary>
        protected override Volumenstrom SafeVolumenstrom
        {
            get
            {
                // Starts at zero so that a missing flow rate, or a non-circulating section in
                // disinfection or flushing, yields no flow.
                var result = Common.Domaintypes.Hydraulik.Volumenstrom.Zero;
                if (Volumenstrom.HasValue)
                {
                    // In thermal disinfection and flushing only circulating sections carry the
                    // flow; in every other operating case the stored flow rate is used as is.
                    if ((TeilstreckenDatenDesBetriebsFalls.BetriebsFall !=
                        Core.Hydraulic.Teilstrecken.BetriebsFall.ThermischeDesinfektion &&
                        TeilstreckenDatenDesBetriebsFalls.BetriebsFall !=
                        Core.Hydraulic.Teilstrecken.BetriebsFall.Spülung) ||
                        TeilstreckenDatenDesBetriebsFalls.Teilstrecke.IstZirkulierend)
                    {
                        result = Volumenstrom.Value;
                    }
                }
                return result;
            }
        }

        public override void ResetAusgelegteWerte()
        {
            base.ResetAusgelegteWerte();
            // The bypass flag belongs to the design result, so it is cleared together with the
            // other designed values.
            IstBypass = false;
        }

        /// <summary>Sofern alle benötigten Werte vorhanden sind, wird der gesamte Druckverlust durch alle Apparate ermittelt.</summary>
        public DruckVerlust DruckVerlustAusApparaten
        {
            get
            {
                // With no flow rate at all the loss is zero rather than evaluated at zero flow.
                return !Volumenstrom.HasValue
                    ? DruckVerlust.Zero
                    : GetApparateDruckverlust(SafeVolumenstrom);
            }
        }

        /// <summary>
        /// Sofern alle benötigten Werte vorhanden sind, wird der gesamte Druckverlust durch alle Regelarmaturen ermittelt.
        /// </summary>
        public DruckVerlust DruckVerlustAusRegelArmaturen
        {
            get
            {
                return !Volumenstrom.HasValue
                    ? DruckVerlust.Zero
                    : GetRegelArmaturenDruckverlust(SafeVolumenstrom);
            }
        }

        private TrinkwasserTeilstrecke Teilstrecke
        {
            // Yields null when the section is not a drinking-water section, and every loss
            // property below would then throw on access.
            get { return TeilstreckenDatenDesBetriebsFalls.Teilstrecke as TrinkwasserTeilstrecke; }
        }

        public DruckVerlust DruckVerlustAusStrömungsteilern
        {
            get
            {
                // These loss properties call Value on the design temperature, so they throw while
                // that temperature is unset.
                return Teilstrecke.GetDruckVerlustAusStrömungsteilern(
                    Fluid,
                    TeilstreckenDatenDesBetriebsFalls.Teilstrecke.AuslegungsTemperatur.Value,
                    SafeVolumenstrom,
                    TeilstreckenDatenDesBetriebsFalls.Fließrichtung);
            }
        }

        public DruckVerlust DruckVerlustAusRückflussverhinderern
        {
            get
            {
                return Teilstrecke.DruckVerlustBerechnung.GetDruckVerlustAusRückflussverhinderern(
                    Fluid,
                    TeilstreckenDatenDesBetriebsFalls.Teilstrecke.AuslegungsTemperatur.Value,
                    SafeVolumenstrom,
                    TeilstreckenDatenDesBetriebsFalls.Fließrichtung);
            }
        }

        public DruckVerlust DruckVerlustAusEinzelwiderständen
        {
            get
            {
                return Teilstrecke.DruckVerlustBerechnung.GetDruckVerlustAusEinzelwiderständen(
                    TeilstreckenDatenDesBetriebsFalls.BetriebsFall,
                    Fluid,
                    Teilstrecke.AuslegungsTemperatur.Value,
                    SafeVolumenstrom,
                    TeilstreckenDatenDesBetriebsFalls.Fließrichtung);
            }
        }

        /// <summary>Sofern alle benötigten Werte vorhanden sind, werden die Einzelwiderstände ermittelt,</summary>
        /// <remarks>Anpassung an das Formular</remarks>
        /// <returns cref="DruckVerlust">Druckverlust aus Einzelwiderständen ohne dem Zeta-Wert der Regelarmaturen</returns>
        public DruckVerlust DruckVerlustAusEinzelwiderständenOhneZetaWert
        {
            get
            {
                return Teilstrecke.DruckVerlustBerechnung.GetDruckVerlustAusEinzelwiderständenOhneZetaWert(
                    Fluid,
                    TeilstreckenDatenDesBetriebsFalls.Teilstrecke.AuslegungsTemperatur.Value,
                    SafeVolumenstrom,
                    TeilstreckenDatenDesBetriebsFalls.Fließrichtung);
            }
        }

        /// <summary>Sofern alle benötigten Werte vorhanden sind, werden die Reibung und Einzelwiderstände ermittelt,</summary>
        /// <remarks>Anpassung an das Formular</remarks>
        /// <returns cref="DruckVerlust">Druckverlust aus Rohrreibung und Einzelwiderständen</returns>
        public DruckVerlust DruckVerlustAusRohrreibungUndEinzelwiderständen
        {
            get
            {
                // Sum of pipe friction, the fittings with zeta value and the fittings without it;
                // the base parts come from the base result.
                return VolumenstromAbhängigeDaten.DruckVerlustAusRohrreibung +
                    DruckVerlustAusEinzelwiderständenMitZetaWert +
                    DruckVerlustAusEinzelwiderständenOhneZetaWert;
            }
        }

        /// <summary>
        /// [Berechnungsvorschrift nach E DIN 1988-300:2009 Nach Tabelle 8  Berechnung DruckverlustAusRohrreibung und DruckverlustRegelung]
        /// Sofern alle benötigten Werte vorhanden sind, werden die Reibung und Einzelwiderstände ermittelt,
        /// wobei bei Hausanschlussleitungen, Trinkwasser-Erwärmungsanlagen und Trinkwasser-Rohren 
        /// für Zirkulationssysteme die Einzelwiderstände mit Zeta-Wert angesetzt werden.
        /// </summary>
        /// <remarks>Anpassung an das Formular</remarks>
        /// <returns cref="DruckVerlust">Druckverlust der Teilstrecke</returns>
        public virtual DruckVerlust RohrDimensionierungsDruckverluste
        {
            get
            {
                // Warm water and circulation sections are sized with fittings counted by zeta
                // value; all other media also add the losses without zeta value.
                return TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Medium == Medium.PWarm ||
                       TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Medium == Medium.PZirk
                        ? DruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert
                        : DruckVerlustAusRohrreibungUndEinzelwiderständen;
            }
        }

        /// <summary>
        /// Restricts the apparatus loss to components of type TBauteil, evaluated at the given flow
        /// rather than the section's own flow.
        /// </summary>
        public virtual DruckVerlust GetApparateDruckverlustVomArmaturenTyp<TBauteil>(Volumenstrom auslegungsVolumenstrom)
        where TBauteil : Core.Hydraulic.Fluid.Bauteile.Einbauteile.IApparateDruckverlust
        {
            return Teilstrecke.DruckVerlustBerechnung.GetApparateDruckverlustVomArmaturenTyp<TBauteil>(
                TeilstreckenDatenDesBetriebsFalls.BetriebsFall,
                auslegungsVolumenstrom,
                TeilstreckenDatenDesBetriebsFalls.Fließrichtung);
        }

        public DruckVerlust GetApparateDruckverlust(Volumenstrom auslegungsVolumenstrom)
        {
            return Teilstrecke.DruckVerlustBerechnung.GetApparateDruckverlust(
                TeilstreckenDatenDesBetriebsFalls.BetriebsFall,
                auslegungsVolumenstrom,
                TeilstreckenDatenDesBetriebsFalls.Fließrichtung);
        }

        public DruckVerlust GetRegelArmaturenDruckverlust(Volumenstrom auslegungsVolumenstrom)
        {
            return Teilstrecke.DruckVerlustBerechnung.GetRegelArmaturenDruckverlust(
                auslegungsVolumenstrom,
                TeilstreckenDatenDesBetriebsFalls.Fließrichtung,
                TeilstreckenDatenDesBetriebsFalls.BetriebsFall == Core.Hydraulic.Teilstrecken.BetriebsFall.Warmwasserzirkulation ||
                TeilstreckenDatenDesBetriebsFalls.BetriebsFall == Core.Hydraulic.Teilstrecken.BetriebsFall.Kaltwasserzirkulation);
        }


        ///<summary>
        ///Berechnet Die Druckverluste der einzelnen Elemente
        ///und den Druckverlust der gesamten Teilstrecke.
        ///Die Reihenfolge der Aufrufe im DruckverlustVerfahren ist hier wichtig,
        ///da die Teileerergebnisse teilweise zum Teil hierrauf beruhen.
        ///</summary>
        public override DruckVerlust GetDruckVerlust()
        {
            // The circulation flag is worked out here exactly as for the control valves, so that
            // both results agree for the same operating case.
            return Teilstrecke.DruckVerlustBerechnung.GetDruckVerlust(
                TeilstreckenDatenDesBetriebsFalls.BetriebsFall,
                Fluid,
                Teilstrecke.AuslegungsTemperatur.Value,
                SafeVolumenstrom,
                TeilstreckenDatenDesBetriebsFalls.Fließrichtung,
                TeilstreckenDatenDesBetriebsFalls.BetriebsFall == Core.Hydraulic.Teilstrecken.BetriebsFall.Warmwasserzirkulation ||
                TeilstreckenDatenDesBetriebsFalls.BetriebsFall == Core.Hydraulic.Teilstrecken.BetriebsFall.Kaltwasserzirkulation,
                Teilstrecke.Rohr.Rohrrauhigkeit);
        }

        #region Properties
        public Temperatur? StagnationsTemperatur { get; set; }
        /// <summary>Hier wird die vorgegebene Kaltwassereintrittstemperatur im Sommer verwendet.</summary>
        [ReadOnly(true)]
        public Temperatur? KaltWasserEintrittsTemperaturSommer { get; set; }
        [ReadOnly(true)]
        public bool? IstGespült { get; set; }
        [ReadOnly(true)]
        public bool? IstTemperaturGeführt { get; set; }
        /// <summary>Flag sgt aus, ob eine "PZirk"-Teilstrecke eine Bypass-Leitung ist.</summary>
        public bool IstBypass { get; set; }
        public string FließgeschwindigkeitsAuswahlZusatz { get; set; }
        public StrömungsGeschwindigkeit? MaxFließgeschwindigkeitVorgabe { get; set; }
        public WärmeDurchgungskoeffizientRohr? WärmeDurchgangsKoeffizientRohr { get; set; }
        public int? AnzahlAnhängigeWasserwechselVerbraucher { get; set; }
        public Wasserhärte? Wasserhärte { get; set; }
        #endregion
    }
}
