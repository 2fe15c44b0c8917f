/*
 * These are safety-valve features holding an optional fixed response pressure. Null means none is
 * fixed, which lets the valve fall back to its characteristic curve.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    using System;
    using Talrovel.Common.Domaintypes.Thermodynamik;

    [Serializable]
    public class HeizungsSicherheitsVentilMerkmale : HeizungsTerminierungsArmaturMerkmale
    {
        private Druck? _festgelegterAnsprechDruck;
        
        /// <summary>
        /// Festgelegter Ansprechdruck
        /// </summary>
        public Druck? FestgelegterAnsprechDruck
        {
            get => this._festgelegterAnsprechDruck;
            set
            {
                // A change notification is raised only when the value really changes, so assigning
                // the same pressure again notifies no listeners.
                if (this._festgelegterAnsprechDruck != value)
                {
                    this._festgelegterAnsprechDruck = value;
                    OnPropertyChanged(nameof(this.FestgelegterAnsprechDruck));
                }
            }
        }
    }
}
