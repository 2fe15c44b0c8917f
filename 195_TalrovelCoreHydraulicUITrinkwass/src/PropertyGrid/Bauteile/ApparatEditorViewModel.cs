/*
 * Property-grid editor for an apparatus whose maximum pressure-loss limit depends on the apparatus
 * type. The type is worked out from the apparatus, its pipe section and the sizing strategies, and
 * both the limit lookup and the strategies come from injected delegates.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Apparate;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class ApparatEditorViewModel : ApparatBasisEditorViewModel
    {
        /// <summary>
        /// Both delegates are injected by the grid and must be set before
        /// MaxDruckVerlustAusOptionen is read.
        /// </summary>
        [TalrovelPropertyGridDependency]
        public Func<ApparateTyp,DruckVerlust> GetMaximalerApparatTypDruckverlustFunc { get; set; }

        [TalrovelPropertyGridDependency]
        public Func<IEnumerable<DimensionierungsStrategie>> ApparateDimensionierungsStrategienGetter { get; set; }

        protected override DruckVerlust MaxDruckVerlustAusOptionen => GetMaximalerApparatTypDruckverlustFunc.Invoke(GetApparateTyp());

        /// <summary>
        /// An apparatus that is not on any pipe section counts as not relevant to drinking water.
        /// </summary>
        private ApparateTyp GetApparateTyp()
        {
            var teilstrecke = TryGetTeilstreckeVonEinbauteil.Invoke(Apparat);
            if (teilstrecke is null)
            {
                return ApparateTyp.NichtTrinkwasserRelevant;
            }

            return ApparateDimensionierungsRegel.GetApparateTyp(Apparat, teilstrecke, ApparateDimensionierungsStrategienGetter.Invoke());
        }
    }
}
