/*
 * Wraps the studio perspective controller and translates between PerspectiveType and perspective
 * ids. ActivatePerspective converts the type with ConvertToPerspectiveId, which throws
 * ArgumentException for unsupported types. TryGetActiveDpniPerspectiveType returns null when the
 * active perspective is null or does not implement IDpniPerspective.
 */
using Talrovel.Core.Calculation.Ui;
using Talrovel.Studio.Dpni.Extensions;
using Talrovel.Studio.Engine.Perspectives;

namespace Talrovel.Studio.Dpni.Perspectives
{
    public class DpniPerspectiveController
    {
        private readonly IPerspectiveController _studioPerspectiveController;

        public DpniPerspectiveController(IPerspectiveController studioPerspectiveController)
        {
            _studioPerspectiveController = studioPerspectiveController;
        }

        public void ActivatePerspective(PerspectiveType perspectiveType)
        {
            _studioPerspectiveController.ActivatePerspective(perspectiveType.ConvertToPerspectiveId());
        }

        public PerspectiveType? TryGetActiveDpniPerspectiveType()
        {
            return (_studioPerspectiveController.ActivePerspective as IDpniPerspective)?.PerspectiveType;
        }
    }
}
