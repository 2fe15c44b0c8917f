/*
 * Holds a chart axis range and widens a data range to round limits, raising PropertyChanged on
 * every set, an unchanged value included, so bound axes follow.
 */
using System;
using System.ComponentModel;

namespace Talrovel.Common.WPF.Controls.Charting
{
   /// <summary>
   /// Range of a chart axis, bound by the chart views to the axis Minimum and Maximum.
   /// </summary>
   public class ChartAxisProperties : INotifyPropertyChanged
   {
      /// <summary>
      /// Rounds up at one significant digit: 37 gives stelle 2, 37 / 100 * 10 = 3.7, ceiling 4, so
      /// 40.
      /// </summary>
      private double RundeAufNächsteZehnerPotenz(double value)
      {
         // Log10 of zero is negative infinity, so zero returns early.
         if (value == 0)
            return 0;
         var stelle = (int)Math.Log10(Math.Abs(value)) + (value < 0 ? 0 : 1);
         return Math.Ceiling(value / Math.Pow(10, stelle) * 10) / 10 * Math.Pow(10, stelle);
      }

      public void BerechneSkalierung(double min, double max)
      {
         Maximum = RundeAufNächsteZehnerPotenz(max);
         // Mirrored to round down: min -37 becomes -40.
         Minimum = -RundeAufNächsteZehnerPotenz(-min);
      }

      double _maximum;
      double _minimum;

      public double Maximum
      {
         get { return _maximum; }
         set
         {
            _maximum = value;
            OnPropertyChanged("Maximum");
         }
      }

      public double Minimum
      {
         get { return _minimum; }
         set
         {
            _minimum = value;
            OnPropertyChanged("Minimum");
         }
      }

      public event PropertyChangedEventHandler PropertyChanged;

      protected virtual void OnPropertyChanged(string propertyName)
      {
         PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
   }
}
