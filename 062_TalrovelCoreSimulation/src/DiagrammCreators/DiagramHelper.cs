/*
 * Picks power-of-ten steps for diagram axes: GetGridSize4Value returns the largest such step below
 * the value, 1 for 3.7, and GetMaxValue4Value rounds up past it, giving 4.
 */
namespace Talrovel.Core.Simulation.DiagrammCreators
{
   public static class DiagramHelper
   {
      #region Methods

      public static double GetGridSize4Value( double value)
      {
         double gridSize = 0.001;

         while (gridSize < value)
         {
            gridSize = gridSize * 10;
         }

         gridSize = gridSize / 10;
         return gridSize;
      }

      public static double GetMaxValue4Value( double value)
      {
         double gridSize = GetGridSize4Value(value);
         return ((int)(value / gridSize) + 1) * gridSize;
      }

      #endregion
   }
}
