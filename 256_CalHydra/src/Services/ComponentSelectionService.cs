/*
 * Passes the calculation document's requests on to CalHydra's drawing through MainViewModel.
 * Selecting goes to the DPNI selection object of the current perspective, and zooming goes to the
 * view model's FocusHandles.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Calculation.Ui.Extensions;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;

namespace CalHydra.Services
{
    /// <summary>
    /// Lets the calculation document select and show components in CalHydra's drawing.
    /// </summary>
    public class ComponentSelectionService : IComponentSelectionService
    {
        private readonly MainViewModel _mainViewModel;

        public ComponentSelectionService(MainViewModel mainViewModel)
        {
            _mainViewModel = mainViewModel;
        }

        public void SetSelectedHandles(IEnumerable<string> handles, bool? handlesBelongToSameFlowPath = null, bool? allHandlesCaptured = null)
        {
            // Nothing happens when DpniUi or the selection object for the selected perspective is
            // null. Otherwise the handles are selected in component mode.
            _mainViewModel.DpniUi?.GetSelectionObject(_mainViewModel.SelectedPerspective)?.SelectComponents(handles.ToArray(), DpniSelectionMode.Component, false);
        }

        public void ZoomHandles(IEnumerable<string> handles) => _mainViewModel.FocusHandles(handles);
    }
}
