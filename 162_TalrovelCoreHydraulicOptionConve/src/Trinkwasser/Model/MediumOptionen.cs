/*
 * Groups the per-section-type sizing options under one Medium; each entry holds a maximum flow
 * velocity for one pipe-section type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    [Serializable]
    public class MediumOptionen : INotifyPropertyChanged
    {
        public Medium Medium { get; set; }

        public List<TeilstreckenTypDimensionierungOptionen> Options { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public MediumOptionen()
        {
            // Because the list is created here, callers can add entries at once; later assignments
            // to Options or Medium raise no PropertyChanged.
            Options = new List<TeilstreckenTypDimensionierungOptionen>();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
