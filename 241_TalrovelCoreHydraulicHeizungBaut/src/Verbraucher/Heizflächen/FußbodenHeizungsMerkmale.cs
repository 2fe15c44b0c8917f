/*
 * Holds the underfloor register's characteristics in nullable fields. Each is exposed through a
 * property whose setter raises a change notification only when the stored value actually differs.
 * The flow segment's pressure loss reads R value and length. The spacing and area values for the
 * occupied and edge zones are kept alongside them. Resetting the linkage clears the base state and
 * both zone spacings, leaving diameter, R value, length and areas as they were.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Utilities;
using System;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen
{
    /// <summary>
    /// Bauteilmerkmale des Fußbodenregisters
    /// </summary>
    [Serializable]
    public class FußbodenHeizungsMerkmale : HeizflächenMerkmale
    {
        #region fields

        /// <summary>
        /// Kapsel für Lazy laden.
        /// </summary>
        private Durchmesser? _innenDurchmesser;
        /// <summary>
        /// Null until assigned. The segment's pressure-loss calculation dereferences it with Value.
        /// </summary>
        private RWert? _rWert;
        /// <summary>
        /// Length in metres is read by the segment. Null here makes that calculation throw.
        /// </summary>
        private Länge? _länge;
        private int? _teilungAufenthaltszone;
        private int? _teilungRandzone;
        private double? _flächeAufenthaltszone;
        private double? _flächeRandzone;
        #endregion   

        /// <summary>
        /// Kapsel für Lazy laden.
        /// </summary>
        public Durchmesser? InnenDurchmesser
        {
            get { return _innenDurchmesser; }
            set
            {
                // Lifted equality treats null == null as true, so assigning null to an
                // already-null value raises no notification.
                if (_innenDurchmesser == value) return;
                _innenDurchmesser = value;
                OnPropertyChanged(nameof(InnenDurchmesser));
            }
        }

        public RWert? RWert
        {
            get { return _rWert; }
            set
            {
                if (_rWert == value) return;
                _rWert = value;
                OnPropertyChanged(nameof(RWert));
            }
        }

        public Länge? Länge
        {
            get { return _länge; }
            set
            {
                if (_länge == value) return;
                _länge = value;
                OnPropertyChanged(nameof(Länge));
            }
        }

        public int? TeilungAufenthaltszone
        {
            get { return _teilungAufenthaltszone; }
            set
            {
                // Same rule via lifted inequality. Going from 3 to null or from null to 3
                // notifies, while null to null does not.
                if (_teilungAufenthaltszone != value)
                {
                    _teilungAufenthaltszone = value;
                    OnPropertyChanged(nameof(TeilungAufenthaltszone));
                }
            }
        }

        public int? TeilungRandzone
        {
            get { return _teilungRandzone; }
            set
            {
                if (_teilungRandzone != value)
                {
                    _teilungRandzone = value;
                    OnPropertyChanged(nameof(TeilungRandzone));
                }
            }
        }

        public double? FlächeAufenthaltszone
        {
            get { return _flächeAufenthaltszone;}
            set
            {
                // For doubles, NaN != NaN is true, so assigning NaN repeatedly raises a
                // notification each time.
                if (_flächeAufenthaltszone != value)
                {
                    _flächeAufenthaltszone = value;
                    OnPropertyChanged(nameof(FlächeAufenthaltszone));
                }
            }
        }

        public double? FlächeRandzone
        {
            get { return _flächeRandzone; }
            set
            {
                if (_flächeRandzone != value)
                {
                    _flächeRandzone = value;
                    OnPropertyChanged(nameof(FlächeRandzone));
                }
            }
        }
        /// <summary>
        /// The base reset runs first. Each zone spacing then notifies only if it held a value
        /// before being cleared.
        /// </summary>
        public override void ResetVerknüpfung()
        {
            base.ResetVerknüpfung();

            TeilungAufenthaltszone = null;
            TeilungRandzone = null;
        }
        
    }

}
