/*
 * Base for pressure drainage results. The constructor fixes the inlet and outlet temperatures to
 * the default drainage water temperature and the fluid to water. Pressure losses are delegated to
 * the segment, using its design temperature and the SafeVolumenstrom that each subclass defines.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;

namespace Talrovel.Core.Hydraulic.Abwasser.Ergebnisse
{
    [System.Serializable]
    public abstract class DruckentwässerungsDaten : FluidTeilstreckenErgebnis
    {
        /// <summary>
        /// Null when the segment is not a DruckentwässerungsTeilstrecke. The members below
        /// dereference it, so they require that type.
        /// </summary>
        protected DruckentwässerungsTeilstrecke Teilstrecke => TeilstreckenDatenDesBetriebsFalls.Teilstrecke as DruckentwässerungsTeilstrecke;

        protected DruckentwässerungsDaten()
        {
            EingangsTemperatur = DruckentwässerungsTeilstrecke.DefaultDruckentwässerungsWasserTemperatur;
            AusgangsTemperatur = DruckentwässerungsTeilstrecke.DefaultDruckentwässerungsWasserTemperatur;
            Fluid = Wasser.Fluid;
        }

        public override DruckVerlust GetDruckVerlust()
        {
            // Reads the segment's design temperature with .Value, so that temperature must be set
            // before this is called.
            return Teilstrecke.GetDruckVerlust(TeilstreckenDatenDesBetriebsFalls.BetriebsFall, Fluid, Teilstrecke.AuslegungsTemperatur.Value, SafeVolumenstrom, TeilstreckenDatenDesBetriebsFalls.Fließrichtung);
        }
        
        /// <summary>
        /// Adds up three parts: pipe friction from the flow-dependent data, single resistances that
        /// have a zeta value, and single resistances without a zeta value, which the segment's own
        /// calculation supplies using SafeVolumenstrom.
        /// </summary>
        public DruckVerlust DruckVerlustAusRohrreibungUndEinzelwiderständen
        {
            get
            {
                var druckverlustAusRohrreibung = VolumenstromAbhängigeDaten.DruckVerlustAusRohrreibung;
                var druckverlustAusEinzelwiderstaendeMitZetaWert = DruckVerlustAusEinzelwiderständenMitZetaWert;
                var druckverlustAusEinzelwiderstaendeOhneZetaWert = Teilstrecke.DruckVerlustBerechnung.GetDruckVerlustAusEinzelwiderständenOhneZetaWert(Fluid, Teilstrecke.AuslegungsTemperatur.Value, SafeVolumenstrom, TeilstreckenDatenDesBetriebsFalls.Fließrichtung);
                return druckverlustAusRohrreibung + druckverlustAusEinzelwiderstaendeMitZetaWert + druckverlustAusEinzelwiderstaendeOhneZetaWert;
            }
        }

        public DruckVerlust RohrDimensionierungsDruckverluste => GetDruckVerlust();

        /// <summary>
        /// The pipe roughness is fixed to the operational roughness constant for pressure drainage,
        /// whatever the pipe data says.
        /// </summary>
        public override Länge? FestgelegteRohrRauheit => DruckentwässerungsTeilstrecke.BetrieblicheDruckentwässerungsRohrRauheit;
    }
   
}
