/*
 * A single chart point that pairs a time with a y value. Each setter stores the value and raises
 * PropertyChanged with the property's name. The constructor sets the fields directly and raises no
 * notification.
 */
using System;
using System.ComponentModel;

namespace Talrovel.KTS.Services.Berechnung {
   public class DiagramDataPoint: INotifyPropertyChanged {
      public DiagramDataPoint(DateTime time, double yValue) {
         _time = time;
         _yValue = yValue;
      }

      private double _yValue;

      public double YValue {
         get { return _yValue; }
         set {
            _yValue = value;
            OnPropertyChanged("YValue");
         }
      }

      private DateTime _time;

      public DateTime Time {
         get { return _time; }
         set {
            _time = value;
            OnPropertyChanged("Time");
         }
      }

      #region INotifyPropertyChanged-Members
      public event PropertyChangedEventHandler PropertyChanged;

      protected virtual void OnPropertyChanged(string propertyName) {
         // When no handler is attached, nothing is raised.
         var handler = (PropertyChanged != null) ? this.PropertyChanged : null;

         if (handler != null) {
            handler(this, new PropertyChangedEventArgs(propertyName));
         }
      }
      #endregion
   }
}
