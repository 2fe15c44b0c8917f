/*
 * Hidden command, registered as ZoomCadObject, that shows the one CAD object named by its Handle
 * property through the display service with a large selection outline. It has no interactive path
 * and works only through ExecuteNonInteractive.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Services;
using Talrovel.Studio.CadApi.Services;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.Hidden
{
    [CommandRegistration("ZoomCadObject", Hidden = true)]
    internal class ZoomCadObjectCommand : CadApiCommand
    {
        private readonly ICadObjectAnzeigeService _cadObjectAnzeigeService;

        public string Handle { get; set; }

        public ZoomCadObjectCommand(ICadObjectAnzeigeService cadObjectAnzeigeService)
        {
            _cadObjectAnzeigeService = cadObjectAnzeigeService;
        }
        
        public override void ExecuteNonInteractive()
        {
            // Handle is wrapped in a one-element array because Show takes a sequence of handles.
            // The null and true arguments are passed on unchanged.
            _cadObjectAnzeigeService.Show(new[] { new CadHandle(Handle) }, null, SelectionThickness.Large, true);
        }
    }
}
