/*
 * Holds the user-editable characteristics of a wastewater connection part: an optional sum flow,
 * an optional pump flow, and three flags marking the sum flow, the pump flow and the connection
 * value as external. Every setter compares the new value with the stored one and returns early
 * when they are equal, so OnPropertyChanged fires only on a real change. Only the two flows carry
 * UserValueProperty. The connection value itself is not declared here, so it comes from the base
 * class.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using System;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    public class AbwasserAnschlussteilMerkmale : EntwässerungsObjektMerkmale
    {
        /// <summary>
        /// Null means no sum flow was entered, and AnschlussteilAw.GetSummenVolumenstrom then falls
        /// back to the base calculation.
        /// </summary>
        private Volumenstrom? _summenVolumenstrom;
        [UserValueProperty]
        public Volumenstrom? SummenVolumenstrom
        {
            get => _summenVolumenstrom;
            set
            {
                if (value == _summenVolumenstrom)
                    return;
                _summenVolumenstrom = value;
                // The event name is a literal string, so renaming the property also requires
                // changing this text or listeners stop matching.
                OnPropertyChanged($"SummenVolumenstrom");
            }
        }

        private bool _summenVolumenstromIstExternerWert;
        public bool SummenVolumenstromIstExternerWert 
        {
            get => _summenVolumenstromIstExternerWert;
            set
            {
                if (value == _summenVolumenstromIstExternerWert)
                    return;

                _summenVolumenstromIstExternerWert = value;
                OnPropertyChanged($"SummenVolumenstromIstExternerWert");
            }
        }

        /// <summary>
        /// Null means no pump flow, and AnschlussteilAw and AnschlussteilRw pass this null on
        /// unchanged through their PumpenVolumenstrom.
        /// </summary>
        private Volumenstrom? _pumpenVolumenstrom;
        [UserValueProperty]
        public Volumenstrom? PumpenVolumenstrom
        {
            get => _pumpenVolumenstrom;
            set
            {
                if (value == _pumpenVolumenstrom)
                    return;
                _pumpenVolumenstrom = value;
                OnPropertyChanged($"PumpenVolumenstrom");
            }
        }

        private bool _pumpenVolumenstromIstExternerWert;
        public bool PumpenVolumenstromIstExternerWert
        {
            get => _pumpenVolumenstromIstExternerWert;
            set
            {
                if (value == _pumpenVolumenstromIstExternerWert)
                    return;

                _pumpenVolumenstromIstExternerWert = value;
                OnPropertyChanged($"PumpenVolumenstromIstExternerWert");
            }
        }

        private bool _anschlusswertIstExternerWert;
        public bool AnschlusswertIstExternerWert 
        { 
            get => _anschlusswertIstExternerWert;
            set
            {
                if (value == _anschlusswertIstExternerWert)
                    return;

                _anschlusswertIstExternerWert = value;
                OnPropertyChanged($"AnschlusswertIstExternerWert");
            }
        }    }
}
