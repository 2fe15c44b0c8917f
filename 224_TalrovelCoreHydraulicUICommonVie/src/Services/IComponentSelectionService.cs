/*
 * Contract for selecting components by string handles, with optional flow path and capture hints,
 * and for zooming to them.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Services;

public interface IComponentSelectionService
{
    void SetSelectedHandles(IEnumerable<string> handles, bool? handlesBelongToSameFlowPath = null,
        bool? allHandlesCaptured = null);

    void ZoomHandles(IEnumerable<string> handles);
}
