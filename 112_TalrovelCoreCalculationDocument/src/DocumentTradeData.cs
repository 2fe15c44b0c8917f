/*
 * Pairs a trade item with the selection service used to zoom to its components. It also gives
 * direct access to the item's calculation and user interface as their concrete base classes.
 */
using System.Collections.Generic;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;

namespace Talrovel.Core.Calculation.Document
{
    /// <summary>
    /// One trade of a calculation document: its trade item and the selection service that zooms to its components.
    /// </summary>
    internal class DocumentTradeData
    {
        public DocumentTradeData(IDpniTradeItem dpniTradeItem, IComponentSelectionService componentSelectionService)
        {
            DpniTradeItem = dpniTradeItem;
            ComponentSelectionService = componentSelectionService;
        }

        public IDpniTradeItem DpniTradeItem { get; }

        public IComponentSelectionService ComponentSelectionService { get; }

        /// <summary>
        /// A hard cast: a calculation that is not a DpniCalculationBase throws
        /// InvalidCastException, and a null one gives null.
        /// </summary>
        public DpniCalculationBase Dpni => (DpniCalculationBase)DpniTradeItem.Dpni;

        /// <summary>
        /// Same cast rule as Dpni, with DpniUiBase.
        /// </summary>
        public DpniUiBase DpniUi => (DpniUiBase)DpniTradeItem.DpniUi;

        public void ZoomHandles(IEnumerable<string> handles)
        {
            // With a null selection service the zoom is skipped without an error.
            ComponentSelectionService?.ZoomHandles(handles);
        }
    }
}
