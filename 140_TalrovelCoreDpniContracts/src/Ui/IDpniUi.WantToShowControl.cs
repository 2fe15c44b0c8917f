using System;
using Talrovel.Common.ViewManagement;

namespace Talrovel.Core.Dpni.Contracts.Ui
{
    public partial interface IDpniUi
    {
        /// <summary>
        /// Ereignis gibt an, dass die Ansicht mit der übergebenen Id angezeigt werden soll.
        /// </summary>
        event EventHandler<ControlId> WantToShowControl;
    }
}
