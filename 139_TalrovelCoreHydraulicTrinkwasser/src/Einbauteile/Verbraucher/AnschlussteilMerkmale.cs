/*
 * Holds the extra user values of a connection-part consumer: an optional summed volume flow plus
 * three flags that mark the summed flow, the flow and the minimum flow pressure as values supplied
 * from outside. It extends the single-consumer characteristics, so the tap-point data and its
 * change relay come from the base class. Each setter returns early when the new value equals the
 * stored one, so OnPropertyChanged fires only on a real change.
 */
using System;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    public class AnschlussteilMerkmale : EinzelVerbraucherMerkmale
    {
        #region InitializedMember
        /// <summary>
        /// Nullable, so a summed flow that was never entered stays distinct from a flow of zero.
        /// </summary>
        private Volumenstrom? _summenVolumenstrom;
        /// <summary>
        /// All three flags start false, so a new instance treats every value as not supplied from
        /// outside.
        /// </summary>
        private bool _summenVolumenstromIstExternerWert = false;
        private bool _volumenstromIstExternerWert = false;
        private bool _mindestFließDruckIstExternerWert = false;
        #endregion

        #region UserValueProperties
        [UserValueProperty()]
        public Volumenstrom? SummenVolumenstrom
        {
            get => _summenVolumenstrom;
            set
            {
                // Comparing nullable values here treats two nulls as equal, so clearing an already
                // empty flow raises no notification.
                if (value == _summenVolumenstrom) return;
                _summenVolumenstrom = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region IsExternEntkoppeltProperties
        //Summenvolumenstrom ist Extern sicherstellen
        public bool SummenVolumenstromIstExternerWert
        {
            get => _summenVolumenstromIstExternerWert;
            set
            {
                if (value == _summenVolumenstromIstExternerWert) return;
                _summenVolumenstromIstExternerWert = value;
                OnPropertyChanged();
            }
        }

        //Volumenstrom ist Extern sicherstellen
        public bool VolumenstromIstExternerWert
        {
            get => _volumenstromIstExternerWert;
            set
            {
                if (value == _volumenstromIstExternerWert) return;
                _volumenstromIstExternerWert = value;
                OnPropertyChanged();
            }
        }

        //Mindest fließdruck ist Extern sicherstellen
        public bool MindestFließDruckIstExternerWert
        {
            get => _mindestFließDruckIstExternerWert;
            set
            {
                if (value == _mindestFließDruckIstExternerWert) return;
                _mindestFließDruckIstExternerWert = value;
                OnPropertyChanged();
            }
        }
        #endregion
    }
}
