/*
 * Sets or clears FestgelegteNennweite on each Teilstrecke of the wrapped DpniCalculationBase, then
 * asks that calculation to recalculate the project.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    internal class DpniActions : IDpniActions
    {
        private readonly DpniCalculationBase _dpni;

        /// <summary>
        /// Falls back to an empty sequence when TeilstreckenModell is null, so both actions then
        /// only request a recalculation.
        /// </summary>
        private IEnumerable<Teilstrecke> Teilstrecken => _dpni.TeilstreckenModell?.AlleTeilstrecken ?? Enumerable.Empty<Teilstrecke>();

        public DpniActions(DpniCalculationBase dpni)
        {
            _dpni = dpni;
        }
        public void UnlockDimensions()
        {
            foreach (var teilstrecke in Teilstrecken)
                teilstrecke.Merkmale.FestgelegteNennweite = null;

            _dpni.RequestProjectCalculation();
        }

        public void LockDimensions()
        {
            foreach (var teilstrecke in Teilstrecken)
            {
                // Bauteil-internal segments are skipped, so they keep whatever
                // FestgelegteNennweite they already had.
                if (!teilstrecke.IstBauteilInterneTeilstrecke)
                    teilstrecke.Merkmale.FestgelegteNennweite = teilstrecke.Rohr.Nennweite;
            }

            _dpni.RequestProjectCalculation();
        }

    }
}
