/*
 * Extends the common characteristic-curve dependencies with factories for the heating balancing
 * and dimensioning options view models, and passes the material and manufacturer repositories to
 * the base constructor.
 */
using System;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Kennlinien
{
    public class HeizungsKennlinienDependencies : KennlinienDependencies
    {
        public HeizungsKennlinienDependencies(
            IMaterialRepository materialRepository,
            IManufacturerRepository manufacturerRepository,
            Func<HeizungsHydraulischerAbgleichOptionenViewModel> heizungsHydraulischerAbgleichOptionenFunc,
            Func<HeizungsDimensionierungsOptionenViewModel> heizungsDimensionierungsOptionenViewModelFunc) 
            : base(materialRepository, manufacturerRepository)
        {
            HeizungsHydraulischerAbgleichOptionenFunc = heizungsHydraulischerAbgleichOptionenFunc;
            HeizungsDimensionierungsOptionenViewModelFunc = heizungsDimensionierungsOptionenViewModelFunc;
        }

        /// <summary>
        /// The dependencies hold factories rather than instances, so callers create view models on
        /// demand, and whether each call returns a new or a shared instance depends on the delegate
        /// supplied.
        /// </summary>
        public Func<HeizungsHydraulischerAbgleichOptionenViewModel> HeizungsHydraulischerAbgleichOptionenFunc { get; }
        public Func<HeizungsDimensionierungsOptionenViewModel> HeizungsDimensionierungsOptionenViewModelFunc { get; }
    }
}
