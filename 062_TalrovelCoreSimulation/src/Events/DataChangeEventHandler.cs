using System;

namespace Talrovel.Core.Simulation.Events
{
    /// <summary>
    /// Delegate fuer Veraenderung
    /// </summary>
    public delegate void DataChangeEventHandler(object sender, EventArgs e);
}
