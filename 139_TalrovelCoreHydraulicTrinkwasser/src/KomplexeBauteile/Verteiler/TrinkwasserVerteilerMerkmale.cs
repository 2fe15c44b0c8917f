/*
 * Holds an optional Kv value for a manifold. The setter stores the value and raises a "KvWert"
 * change notification only when it differs, so assigning an equal value, including null over null,
 * raises nothing.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Verteiler
{
    [Serializable]
    public class TrinkwasserVerteilerMerkmale : BauteilMerkmale
    {
        private KvWert? _kvWert;

        public KvWert? KvWert
        {
            get { return _kvWert; }
            set
            {
                if (_kvWert == value) return;
                _kvWert = value;
                OnPropertyChanged("KvWert");
            }
        }
    }
}
