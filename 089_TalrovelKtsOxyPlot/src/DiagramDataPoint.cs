/*
 * Holds one chart sample, a time and a y value, and raises PropertyChanged when either one changes
 * so that bound views can refresh. The profile factory builds lists of these and reads them back
 * when it adds plot points.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Kts.OxyPlot
{
    public class DiagramDataPoint : INotifyPropertyChanged
    {
        private DateTime _time;
        private double _yValue;

        public DiagramDataPoint(DateTime time, double yValue)
        {
            Time = time;
            _yValue = yValue;
        }

        public DateTime Time
        {
            get => _time;
            set
            {
                if (_time != value)
                {
                    _time = value;
                    OnPropertyChanged(nameof(Time));
                }
            }
        }

        public double YValue
        {
            get => _yValue;
            set
            {
                // Changes of 0.001 or less are dropped entirely: the old value stays and no event
                // fires, so 5.0 set to 5.0005 stays 5.0.
                if (Math.Abs(_yValue - value) > 0.001)
                {
                    _yValue = value;
                    OnPropertyChanged(nameof(YValue));
                }
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
