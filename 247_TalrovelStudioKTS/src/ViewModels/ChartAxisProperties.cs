/*
 * Holds an axis range. BerechneSkalierung rounds the data limits outward to round numbers and
 * publishes them through Maximum and Minimum, and both raise PropertyChanged when set.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Studio.KTS.ViewModels {
   public class ChartAxisProperties: INotifyPropertyChanged {
      private double RundeAufNächsteZehnerPotenz(double value) {
         if (value == 0)
            return 0;
         // The value is scaled by a power of ten, rounded up to a tenth and scaled back. For
         // example, 437 gives stelle 3, 4.37 rounds up to 5, and the result is 500. Zero returns
         // 0.
         var stelle = (int)Math.Log10(Math.Abs(value)) + (value < 0 ? 0 : 1);
         return Math.Ceiling(value / Math.Pow(10, stelle) * 10) / 10 * Math.Pow(10, stelle);
      }

      public void BerechneSkalierung(double minimum, double maximum) {
         Maximum = RundeAufNächsteZehnerPotenz(maximum);
         // Negating twice rounds the minimum downward: -37 becomes 37, rounds up to 40, and the
         // result is -40.
         Minimum = -RundeAufNächsteZehnerPotenz(-minimum);
      }

      double _maximum;
      double _minimum;

      public double Maximum {
         get { return _maximum; }
         set {
            _maximum = value;
            OnPropertyChanged("Maximum");
         }
      }

      public double Minimum {
         get { return _minimum; }
         set {
            _minimum = value;
            OnPropertyChanged("Minimum");
         }
      }

      #region INotifyPropertyChanged-Members
      public event PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName) {
         var handler = (PropertyChanged != null) ? PropertyChanged : null;

         if (handler != null) {
            handler(this, new PropertyChangedEventArgs(propertyName));
         }
      }
      #endregion
   }
}
