/*
 * Contract for checking whether the drawing or calculation perspective is active, and for
 * activating the drawing or edit perspective.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.Views.Services;

public interface IPerspectiveSelectionService
{
    bool IsDrawingPerspectiveActive();
    bool IsCalculationPerspectiveActive();

    void ActivateDrawingPerspective();
    void ActivateEditPerspective();
}
