/*
 * Declares how to query and switch the drawing, calculation and edit perspectives, and how to
 * select or zoom to drawing objects by handle.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes
{
    public interface IComponentSelectionService
    {
        bool IsDrawingPerspectiveActive();

        bool IsCalculationPerspectiveActive();

        void ActivateDrawingPerspective();

        void ActivateEditPerspective();

        void SetSelectedHandles(IEnumerable<string> handles, bool? handlesBelongToSameFlowPath = null);

        void ZoomHandles(IEnumerable<string> handles);
    }
}
