/*
 * Event data relayed to wizard subscribers, carrying only whether the reported calculation has
 * finished or has just started.
 */
using System;

namespace Talrovel.KTS.AuslegungsWizard.Implementation
{
    public class CalculationEventArgs : EventArgs
    {
        #region Constructors

        public CalculationEventArgs(bool calculationFinished)
        {
            CalculationFinished = calculationFinished;
        }

        #endregion Constructors

        #region Properties

        public bool CalculationFinished { get; }

        #endregion Properties
    }
}
