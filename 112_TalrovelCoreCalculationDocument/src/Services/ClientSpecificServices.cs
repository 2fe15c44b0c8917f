using System;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;
using Talrovel.Core.Dpni.Contracts.Ui;

namespace Talrovel.Core.Calculation.Document.Services
{
    public class ClientSpecificServices
    {
        /// <summary>
        /// Called by the view to retrieve the service that allows component plasement.
        /// </summary>
        public Func<IDpniTradeItem, IComponentSelectionService> ComponentSelectionServiceFactory { get;set; }
    }
}
