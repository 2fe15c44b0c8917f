/*
 * Holds the editable per-fixture limits for pressure loss and flow speed, seeded from the
 * immutable defaults. Each kind of limit lives in an observable collection of model entries. The
 * converter snapshots both collections into arrays, and the lookup methods return the limit for a
 * single fixture type.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    [Serializable]
    public class ApparateDimensionierungsOptionen : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        public ApparateDimensionierungsOptionen()
        {
            // Builds a new model entry for each default entry, so editing these entries leaves the
            // default lists' own entries untouched.
            MaximaleDruckverluste =
                new ObservableCollection<ApparateDruckverlust>(
                    ApparateDruckverlustOptionen.DefaultApparateTypMaxDruckVerluste.Select(
                        t => new ApparateDruckverlust
                        {
                            ApparateTyp = t.ApparateTyp,
                            MaximalerDruckVerlust = t.MaximalerDruckVerlust
                        }));

            MaximaleGeschwindigkeiten =
                new ObservableCollection<ApparateGeschwindigkeit>(
                    ApparateGeschwindigkeitOptionen.DefaultApparateTypMaxGeschwindigkeiten.Select(
                        t => new ApparateGeschwindigkeit
                        {
                            ApparateTyp = t.ApparateTyp,
                            MaximaleGeschwindigkeit = t.MaximaleGeschwindigkeit
                        }));
        }

        public ObservableCollection<ApparateDruckverlust>
            MaximaleDruckverluste
        {
            get;
            set;
        }

        public ObservableCollection<ApparateGeschwindigkeit>
            MaximaleGeschwindigkeiten
        {
            get;
            set;
        }

        /// <summary>
        /// Single needs exactly one entry for the type. A missing type or a duplicate throws
        /// InvalidOperationException, and a null collection throws ArgumentNullException.
        /// </summary>
        public virtual StrömungsGeschwindigkeit GetMaximaleGeschwindigkeit(
            ApparateTyp apparateTyp)
        {
            return MaximaleGeschwindigkeiten
                .Single(a => a.ApparateTyp == apparateTyp)
                .MaximaleGeschwindigkeit;
        }


        /// <summary>
        /// Same exactly-one rule as GetMaximaleGeschwindigkeit, applied to the pressure-loss
        /// entries.
        /// </summary>
        public virtual DruckVerlust GetMaximalerDruckerverlust(
            ApparateTyp apparateTyp)
        {
            return MaximaleDruckverluste
                .Single(a => a.ApparateTyp == apparateTyp)
                .MaximalerDruckVerlust;
        }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
