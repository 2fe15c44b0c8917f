/*
 * Event arguments carrying the PressureLossSection that a selection refers to; it is set once in
 * the constructor and is read-only afterwards.
 */
using System;

namespace Talrovel.Core.Hydraulic.Shared.UI.Controls.PressureCurve
{
    public class SelectionEventArgs : EventArgs
    {
        public SelectionEventArgs(PressureLossSection pressureLossSection)
        {
            PressureLossSection = pressureLossSection;
        }
        public PressureLossSection PressureLossSection { get; }
    }
}
