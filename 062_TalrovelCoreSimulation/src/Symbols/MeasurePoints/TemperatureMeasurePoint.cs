/*
 * Measure point that reads a section's temperature from its TempLine. Its display range comes from
 * the section's boiler: the output temperature and that temperature minus MaxTempDiff.
 * SimulationsChanged raises change notifications for the range, the limits and the temperature so
 * that bound views refresh.
 */
namespace Talrovel.Core.Simulation.Symbols.MeasurePoints
{
   using Contracts.Model;
   using Talrovel.Core.Simulation.Network;
   using System;
   using System.Linq;

   public class TemperatureMeasurePoint : MeasurePoint
   {
      public TemperatureMeasurePoint(Section section, temperatureMeasurePoint model)
          : base(section, model)
      {
      }

      public override string DisplayValue
      {
         get
         {
            // The custom format puts a space before a number with one decimal place, so 55.26
            // reads " 55.3 °C", using the current culture's decimal separator.
            return string.Format("{0: 0.0} °C", this.Temperature);
         }
      }

      public double MaxRange
      {
         get
         {
            // Taking the larger of the two values keeps the range ordered whatever the sign of
            // MaxTempDiff; an output of 60 °C and 5 K give a MaxRange of 60 and a MinRange of 55.
            return Math.Max(Section.Boiler.OutputTemperature.InGradC, Section.Boiler.OutputTemperature.InGradC - Section.Boiler.MaxTempDiff.InKelvin);
         }
      }

      public double MaxValue
      {
         // Adds one degree of margin above the range, so a MaxRange of 60 gives a MaxValue of 61;
         // MinValue does the same below MinRange.
         get { return this.MaxRange + 1; }
      }

      public double MinRange
      {
         get
         {
            return Math.Min(Section.Boiler.OutputTemperature.InGradC, Section.Boiler.OutputTemperature.InGradC - Section.Boiler.MaxTempDiff.InKelvin);
         }
      }

      public double MinValue
      {
         get { return this.MinRange - 1; }
      }

      public double Temperature
      {
         get
         {
            // On Twc the hottest point of the section's temperature line is shown, otherwise
            // the coldest. An empty TempLine throws.
            return Section.Layer == SectionLayer.Twc ?
               Section.TempLine.Max(t => t.Value.InGradC) :       // TWC/ITWC
               Section.TempLine.Min(t => t.Value.InGradC);        // Tr / Its
         }
      }

      /// <summary>
      /// Value is an alias for Temperature to get the data binding stable
      /// </summary>
      public override double Value => Temperature;


      public override measurePoint Save()
      {
         var model = Save<temperatureMeasurePoint>();

         // The generic base Save fills the shared fields, and this line tags the record as a
         // temperature measurement.
         model.measureType = measureType.temperature;

         return model;
      }

      protected override void SimulationsChanged()
      {
         OnPropertyChanged(nameof(MinValue));
         OnPropertyChanged(nameof(MaxValue));
         OnPropertyChanged(nameof(MinRange));
         OnPropertyChanged(nameof(MaxRange));
         OnPropertyChanged(nameof(Temperature));
      }
   }
}
