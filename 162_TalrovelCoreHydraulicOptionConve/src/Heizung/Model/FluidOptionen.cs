/*
 * Keeps the fluid chosen for the heating circuit and the list of fluids to choose from, both
 * starting at HeizungsOptionenDefaults.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;
using Talrovel.Core.PinkPersistence.Behaviors;
using Talrovel.Core.PinkPersistence.Schema;

namespace Talrovel.Core.Hydraulic.OptionConverter.Heizung.Model;

[Serializable]
public class FluidOptionen : Shared.ServiceRuleOptions
{
    public IReadOnlyCollection<IFluid> Fluide { get; private set; } = HeizungsOptionenDefaults.Fluide;

    /// <summary>
    /// After loading, the choice list is always replaced by the defaults, dropping any stored list,
    /// and a null fluid falls back to the default fluid, so ConvertToDimensioningOptions can call
    /// GetFluidId on it.
    /// </summary>
    public void OnDeserialize()
    {
        Fluide = HeizungsOptionenDefaults.Fluide;

        if (Fluid == null)
        {
            Fluid = HeizungsOptionenDefaults.DefaultFluid;
        }
    }

    private IFluid _fluid = HeizungsOptionenDefaults.DefaultFluid;
    public IFluid Fluid
    {
        get { return _fluid; }
        set
        {
            _fluid = value;
        }
    }

    public void OnSettingManufacturerOptions(object oldOptions)
    {
    }
}
