/*
 * Measure point that reports the section's volume flow Vs in litres per hour. Saving tags the
 * model as a volume-flow record. A simulation change is first passed to the base handler and then
 * announces VolumeFlow.
 */
namespace Talrovel.Core.Simulation.Symbols.MeasurePoints
{
   using Talrovel.Common.Domaintypes.Hydraulik;
   using Talrovel.Common.Domaintypes.Thermodynamik;
   using Contracts.Model;
   using Talrovel.Core.Simulation.Network;

   public class VolumeFlowMeasurePoint : MeasurePoint
   {
      public VolumeFlowMeasurePoint(Section section, volumeFlowMeasurePoint model)
          : base(section, model)
      {
      }

      public override string DisplayValue
      {
         get
         {
            // No decimals and a leading space, so 123.6 l/h shows as " 124 l/h".
            return string.Format("{0: 0} l/h", this.VolumeFlow);
         }
      }

      public override double Value => VolumeFlow;

      public double VolumeFlow
      {
         get { return this.Section.Vs.InLtrProH; }
      }

      public override measurePoint Save()
      {
         var model = this.Save<volumeFlowMeasurePoint>();

         model.measureType = measureType.volumeflow;

         return model;
      }

      protected override void SimulationsChanged()
      {
         base.SimulationsChanged();

         OnPropertyChanged(nameof(VolumeFlow));
      }
   }
}
