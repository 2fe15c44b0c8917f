/*
 * Defines the check that a wastewater sizing search runs on a partial solution node, together with
 * one such check for pressure drainage flow paths. At the last section of a flow path, the
 * remaining pressure must stay inside a band around zero. The remaining pressure is the available
 * pressure minus the pipe losses summed so far. Falling below the band registers a reason and may
 * narrow the backtracking through the ref predicate. Exceeding the band registers a reason and
 * marks larger pipes as tried, and passing clears the node's reason.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Services;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Logger;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using static Talrovel.Material.TechnicalData.Extensions.RohrExtensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Constraints
{
    /// <summary>
    /// Each constraint has an id and starts enabled, and each subclass supplies its priority and
    /// its check.
    /// </summary>
    internal abstract class AbwasserDimensionierungsConstraint
    {
        public string ConstraintId { get; }
        public bool IsEnabled { get; set; }

        protected AbwasserDimensionierungsConstraint(string constraintId)
        {
            ConstraintId = constraintId;
            IsEnabled = true;
        }

        public abstract int Priority { get; }

        /// <summary>
        /// Returns false when the node violates the constraint. An implementation may replace
        /// backtrackBisTeilLösung to choose the partial solution to backtrack to.
        /// </summary>
        internal abstract bool WirdEingehalten(
            ITeilLösungsKnoten lösungsKnoten,
            DimensionierungsParameter dimensionierungsParameter,
            ref Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung);
    }

    internal class MindestFließdruckConstraint : AbwasserDimensionierungsConstraint
    {
        public const string Id = "Druckverlust";

        public override int Priority => 4;

        public MindestFließdruckConstraint()
            : base(Id)
        {
        }

        internal override bool WirdEingehalten(ITeilLösungsKnoten lösungsKnoten,
            DimensionierungsParameter dimensionierungsParameter, ref Predicate<ITeilLösungsKnoten>
            backtrackBisTeilLösung)
        {
            // Only the whole flow path can be judged, so earlier sections pass.
            if (lösungsKnoten.IstLetzteTeilstreckeVonFließweg == false)
                return true;

            // don't check on non-calculable branches
            if (lösungsKnoten.AktuellerDimensionierungsFließweg.IstNichtDimensionierbar)
                return true;

            var fließweg = (IDruckentwässerungsFließweg)lösungsKnoten.AktuellerDimensionierungsFließweg.Fließweg;

            // A flow path without positive available pressure cannot be sized at all, so this
            // throws instead of backtracking.
            if (fließweg.VerfügbarerDruck <= Druck.Zero)
            {
                throw new InvalidFließwegException(fließweg,
                    DitaTextFactory.AW_VerfuegbarerDruckZuKlein(fließweg.VerfügbarerDruck.Value.GetGlobalDisplayStringInHPa()));
            }

            var bisherDruckverlust = lösungsKnoten.SummiereBisherigeRohrDimensionierungsDruckverluste();
            var noch_verfuegbarerDruck = fließweg.VerfügbarerDruck.Value - bisherDruckverlust;
            var maxDruckUnterschreitung =
                lösungsKnoten.AktuellerDimensionierungsFließweg.GetMaxDruckUnterschreitung(
                    dimensionierungsParameter);

            // Example: with 100 hPa available, 115 hPa of losses and an allowed shortfall of 10
            // hPa, the remainder is -15 hPa. That is below -10 hPa, so the check fails.
            if (noch_verfuegbarerDruck < Druck.Zero - maxDruckUnterschreitung)
            {
                // This is the loss beyond the tolerance, 115 - 100 - 10 = 5 hPa in the example,
                // which backtracking has to recover.
                var dimDruckverlust = bisherDruckverlust - fließweg.VerfügbarerDruck.Value - maxDruckUnterschreitung;

                lösungsKnoten.RegisterBacktrackReason(
                    new DimensionierungsException(fließweg, lösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke,
                        DitaTextFactory.AW_DruckEntwaesserungMinAbweichungUnterschritten(fließweg.VerfügbarerDruck.Value.GetGlobalDisplayStringInHPa(), Druck.FromHPa(-noch_verfuegbarerDruck.InHPa).GetGlobalDisplayStringInHPa()), null));

                var reservierterDruckverlust = DruckVerlust.FromHPa(dimDruckverlust.InHPa);
                OptimiereBacktracking(lösungsKnoten, maxDruckUnterschreitung, reservierterDruckverlust,
                    dimensionierungsParameter.RohrverjüngungInEinzelanschluss, ref backtrackBisTeilLösung);
                return false;
            }

            var maxDruckÜberschreitung = dimensionierungsParameter.MaxDruckÜberschreitungAktuell;

            var aktuellesRohr = lösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke.Rohr;
            // This covers a surplus above the current tolerance when no pipe of the section is
            // smaller than the current one per IstRohrKleiner. No smaller pipe can then absorb the
            // surplus, so the wider internal tolerance applies.
            if (noch_verfuegbarerDruck > Druck.Zero + maxDruckÜberschreitung &&
                lösungsKnoten.AktuelleDimensionierungsTeilstrecke.AlleRohre.All(r => !r.IstRohrKleiner(aktuellesRohr)))
            {
                maxDruckÜberschreitung = DimensionierungsParameter.MaxDruckÜberschreitungIntern;
            }

            if (noch_verfuegbarerDruck > Druck.Zero + maxDruckÜberschreitung)
            {
                // The message variant shows whether the widened internal tolerance was in effect.
                var messageText = maxDruckÜberschreitung >= DimensionierungsParameter.MaxDruckÜberschreitungIntern
                    ? DitaTextFactory.AW_DruckEntwaesserungMaxAbweichungInternUeberschritten(fließweg.VerfügbarerDruck.Value.GetGlobalDisplayStringInHPa() ,noch_verfuegbarerDruck.GetGlobalDisplayStringInHPa(), maxDruckÜberschreitung.GetGlobalDisplayStringInHPa())
                    : DitaTextFactory.AW_DruckEntwaesserungMaxAbweichungUeberschritten(fließweg.VerfügbarerDruck.Value.GetGlobalDisplayStringInHPa(), noch_verfuegbarerDruck.GetGlobalDisplayStringInHPa(), maxDruckÜberschreitung.GetGlobalDisplayStringInHPa());


                lösungsKnoten.RegisterBacktrackReason(
                    new ZuvielDruckException(maxDruckÜberschreitung, fließweg, lösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke, messageText));

                // We remark all bigger pipes as failed with the intitial configuration, so they are skipped if we want to retry 
                lösungsKnoten.AktuelleDimensionierungsTeilstrecke.MarkiereGrößereRohreAlsProbiert(
                    aktuellesRohr);
                return false;
            }

            // Passing clears any backtrack reason the node still holds.
            lösungsKnoten.ClearBacktrackReason();

            return true;
        }
         
        /// <summary>
        /// Leaves the predicate as it is while some pipe at the current section is still choosable.
        /// Otherwise it sets the predicate to backtrack to where the missing pressure can be
        /// produced.
        /// </summary>
        private void OptimiereBacktracking(ITeilLösungsKnoten teilLösungsKnoten,
            DruckVerlust maxDruckUnterschreitung, DruckVerlust fehlenderDruck, bool rohrverjüngungInEinzelanschluss, ref Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung)
        {
            var teilstrecke = teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke;
            var vorgängerTeilstrecke = teilLösungsKnoten.VorhergehendeDimensionierungsTeilstrecke?.Teilstrecke;
            var vorhergehendesRohr = vorgängerTeilstrecke?.Rohr;

            // We are already at Rohr and Dn configuration with minimal pressure loss. No backtrack necessary
            if (teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.VerfügbareRohre
                    .Any(r => vorhergehendesRohr == null || !vorhergehendesRohr.IstRohrKleiner(r) || teilstrecke.IstNennweitenVergrößerungErlaubt(vorgängerTeilstrecke, rohrverjüngungInEinzelanschluss)))
                return;

            // fehlenderDruck is the excess loss from the caller, e.g. the 5 hPa above.
            backtrackBisTeilLösung = BacktrackMethoden.GetPredicateFürBacktrackBisFehlenderDruckErzeugtWerdenKann(teilLösungsKnoten.AktuellerDimensionierungsFließweg,
                teilLösungsKnoten.IndexDerTeilstreckeImFließweg, fehlenderDruck, false,
                maxDruckUnterschreitung, rohrverjüngungInEinzelanschluss);
        }
    }
}
