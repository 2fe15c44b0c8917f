/*
 * Event data for one simulation log entry: the message text, the colour it is shown in, and a flag
 * that asks for earlier log output to be cleared.
 */
using System;
using System.Drawing;

namespace Talrovel.Core.Simulation.Events
{
    public class SimulationLogEventArgs : EventArgs
    {
        public SimulationLogEventArgs(string message, Color color, bool clearLogging)
        {
            Message = message;
            Color = color;
            ClearLogging = clearLogging;
        }

        public bool ClearLogging { get; }

        public Color Color { get; } = System.Drawing.Color.Black;

        public string Message { get; }
    }
}
