/*
 * Holds two user overrides for a one-pipe valve, a fixed Kv value and a fixed bypass ratio, where
 * null means no override. Each setter raises a change notification only when the value actually
 * changes.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler
{
    [Serializable]
    public class EinrohrVentilMerkmale : BauteilMerkmale
    {
        private KvWert? _festgelegterKvWert;
        private Verhältnis? _festgelegterBypassWert;

        public KvWert? FestgelegterKvWert
        {
            get => _festgelegterKvWert;
            set
            {
                if (_festgelegterKvWert != value)
                {
                    _festgelegterKvWert = value;
                    OnPropertyChanged();
                }
            }
        }
        
        /// <summary>
        /// When set, this ratio takes precedence over the product's single setting in
        /// EinrohrVentil.BypassWert.
        /// </summary>
        public Verhältnis? FestgelegterBypassWert
        {
            get => _festgelegterBypassWert;
            set
            {
                if (Nullable.Equals(value, _festgelegterBypassWert)) return;
                _festgelegterBypassWert = value;
                OnPropertyChanged();
            }
        }
    }
}
