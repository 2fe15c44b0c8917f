/*
 * Event data holding one flag that tells whether a design calculation has finished.
 */
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.GALNEREL.Implementation
{
    public class TrinkwasserGalnerelCalculationEventArgs : EventArgs
    {
        public bool CalculationFinished { get; }

        public TrinkwasserGalnerelCalculationEventArgs(bool calculationFinished)
        {
            CalculationFinished = calculationFinished;
        }
    }
}
