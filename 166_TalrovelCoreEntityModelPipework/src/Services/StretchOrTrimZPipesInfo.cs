/*
 * Holds a floor number together with current and new start and end Z values; each value is set
 * once in the constructor and afterwards can only be read.
 */
namespace Talrovel.Core.EntityModel.Pipework.Services
{
    public class StretchOrTrimZPipesInfo
    {
        /// <summary>
        /// Arguments are stored unchanged, without checks.
        /// </summary>
        public StretchOrTrimZPipesInfo(int floorNr, double currentStartZPosition, double currentEndZPosition, double newStartZPosition, double newEndZPosition)
        {
            FloorNr = floorNr;
            CurrentStartZPosition = currentStartZPosition;
            CurrentEndZPosition = currentEndZPosition;
            NewStartZPosition = newStartZPosition;
            NewEndZPosition = newEndZPosition;
        }

        public int FloorNr { get; }
        public double CurrentStartZPosition { get; }
        public double CurrentEndZPosition { get; }
        public double NewStartZPosition { get; }
        public double NewEndZPosition { get; }
    }
}
