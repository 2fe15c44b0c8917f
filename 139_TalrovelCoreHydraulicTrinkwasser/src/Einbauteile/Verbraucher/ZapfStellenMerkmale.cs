/*
 * Holds three nullable values (flow, minimum flow pressure and geodetic height) and reports
 * changes through INotifyPropertyChanged. Flow can also be written by
 * SetzeBerechnetenMindestVolumenstrom, which bypasses notification, so only assignments through
 * the property setters raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    public class ZapfStellenMerkmale : INotifyPropertyChanged
    {
        private Volumenstrom? _volumenstrom;

        [UserValueProperty]
        public Volumenstrom? Volumenstrom
        {
            get { return _volumenstrom; }
            set
            {
                if (_volumenstrom == value)
                {
                    return;
                }

                _volumenstrom = value;
                OnPropertyChanged();
            }
        }

        public void SetzeBerechnetenMindestVolumenstrom(
            Volumenstrom? berechneterMindestVolumenstrom)
        {
            // Writes the field directly, with no equality check and no PropertyChanged. A listener
            // therefore keeps the old value until it reads the property again.
            _volumenstrom = berechneterMindestVolumenstrom;
        }

        private Druck? _mindestFließDruck;
        [UserValueProperty]
        public Druck? MindestFließDruck
        {
            get { return _mindestFließDruck; }
            set
            {
                if (_mindestFließDruck == value)
                {
                    return;
                }

                _mindestFließDruck = value;
                OnPropertyChanged();
            }
        }

        private Länge? _geodätischeHöhe;

        [UserValueProperty]
        public Länge? GeodätischeHöhe
        {
            get { return _geodätischeHöhe; }
            set
            {
                // Unlike the other setters, this one notifies even when the value is unchanged.
                _geodätischeHöhe = value; 
                OnPropertyChanged();
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name; for example, the
        /// MindestFließDruck setter raises "MindestFließDruck".
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
