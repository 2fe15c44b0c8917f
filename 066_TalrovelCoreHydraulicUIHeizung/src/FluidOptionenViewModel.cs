/*
 * Holds the fluid template used for automatic calculation as a serializable options object,
 * starting from the heating default fluid. Every assignment to Fluid notifies bound views, even
 * when the same value is set again.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.WPF;
using Talrovel.Core.PinkPersistence;

namespace Talrovel.Core.Hydraulic.UI.Heizung
{
    /// <summary>
    /// Fluid
    /// </summary>
    [Serializable()]
    public class FluidOptionenViewModel: ServiceRuleOptions, IDeserializable, IManufacturerSpecificOptions
    {
        private IFluid _fluid = HeizungsOptionenDefaults.DefaultFluid;

        /// <summary>
        /// Vorlage Fluid für die automatische Berechnung.
        /// </summary>
        public IFluid Fluid
        {
            get { return this._fluid; }
            set
            {
                this._fluid = value;
                this.OnPropertyChanged("Fluid");
            }
        }

        public FluidOptionenViewModel() { }

        public void OnDeserialize()
        {
            // A fluid that deserializes as null is replaced by the default, so readers see a value
            // after this method has run.
            if (this.Fluid == null) this.Fluid = HeizungsOptionenDefaults.DefaultFluid;
        }

        public void OnSettingManufacturerOptions(object oldOptions) { }
    }
}
