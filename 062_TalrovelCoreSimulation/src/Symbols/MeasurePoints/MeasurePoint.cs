/*
 * Abstract base for symbols on a Section that expose a numeric reading and its display text, and
 * that save themselves back to a model record.
 */
namespace Talrovel.Core.Simulation.Symbols.MeasurePoints
{
   using Talrovel.Core.Simulation.Contracts.Model;
   using Talrovel.Core.Simulation.Network;

   public abstract class MeasurePoint : Symbol
   {
      protected MeasurePoint(Section section, measurePoint model)
          : base(section, model)
      {
      }

      public abstract string DisplayValue
      {
         get;
      }

      public abstract double Value
      {
         get;
      }

      public abstract measurePoint Save();
   }
}
