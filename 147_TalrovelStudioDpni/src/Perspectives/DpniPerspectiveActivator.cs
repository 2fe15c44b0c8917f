using Talrovel.Studio.CadApi.Perspectives;
using Talrovel.Studio.Engine.Perspectives;

namespace Talrovel.Studio.Dpni.Perspectives
{
    /// <summary>
    /// Switches to the perspective a CAD command asks for, through the Studio's perspective controller.
    /// </summary>
    public class DpniPerspectiveActivator : IPerspectiveActivator
    {
        private readonly IPerspectiveController _perspectiveController;

        public DpniPerspectiveActivator(IPerspectiveController perspectiveController)
        {
            _perspectiveController = perspectiveController;
        }

        public void ActivatePerspective(string perspektiveId) => _perspectiveController.ActivatePerspective(perspektiveId);
    }
}
