/*
 * Holds five optional values for an apparatus on top of the base feature set, each typed as a
 * nullable domain quantity and marked UserValueProperty. Every property keeps its own backing
 * field and calls OnPropertyChanged with its own name, but only when the assigned value differs
 * from the stored one. Assigning the same value again raises no event, while setting a value or
 * clearing it to null does.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile
{
    [Serializable]
    public class ApparatMerkmale : BauteilMerkmale
    {
        private Volumenstrom? _festgelegterNenndurchfluss;
        /// <summary>
        /// FestgelegterMaxDruckverlust and FestgelegteSchaltdruckdifferenz share the DruckVerlust
        /// type but keep separate fields and raise separate change events.
        /// </summary>
        private DruckVerlust? _festgelegterMaxDruckverlust;
        private StrömungsGeschwindigkeit? _festgelegteMaxGeschwindigkeit;
        private KvWert? _festgelegterKvWert;
        private DruckVerlust? _festgelegteSchaltdruckdifferenz;

        [UserValueProperty]
        public Volumenstrom? FestgelegterNenndurchfluss
        {
            get => _festgelegterNenndurchfluss;
            set
            {
                // Lifted nullable inequality: null to null raises nothing, null to a value or a
                // value to null raises the event, and setting the same value twice raises it once.
                if (_festgelegterNenndurchfluss != value)
                {
                    _festgelegterNenndurchfluss = value;
                    // nameof keeps the event name in step with the property if it is renamed.
                    OnPropertyChanged(nameof(FestgelegterNenndurchfluss));
                }
            }
        }

        [UserValueProperty]
        public DruckVerlust? FestgelegterMaxDruckverlust
        {
            get => _festgelegterMaxDruckverlust;
            set
            {
                if (_festgelegterMaxDruckverlust != value)
                {
                    _festgelegterMaxDruckverlust = value;
                    OnPropertyChanged(nameof(FestgelegterMaxDruckverlust));
                }
            }
        }

        [UserValueProperty]
        public StrömungsGeschwindigkeit? FestgelegteMaxGeschwindigkeit
        {
            get => _festgelegteMaxGeschwindigkeit;
            set
            {
                if (_festgelegteMaxGeschwindigkeit != value)
                {
                    _festgelegteMaxGeschwindigkeit = value;
                    OnPropertyChanged(nameof(FestgelegteMaxGeschwindigkeit));
                }
            }
        }


        [UserValueProperty]
        public KvWert? FestgelegterKvWert
        {
            get => _festgelegterKvWert;
            set
            {
                if (_festgelegterKvWert != value)
                {
                    _festgelegterKvWert = value;
                    OnPropertyChanged(nameof(FestgelegterKvWert));
                }
            }
        }


        [UserValueProperty]
        public DruckVerlust? FestgelegteSchaltdruckdifferenz
        {
            get => _festgelegteSchaltdruckdifferenz;
            set
            {
                if (_festgelegteSchaltdruckdifferenz != value)
                {
                    _festgelegteSchaltdruckdifferenz = value;
                    OnPropertyChanged(nameof(FestgelegteSchaltdruckdifferenz));
                }
            }
        }
    }
}
