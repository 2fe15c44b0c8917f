/*
 * Declares the command class registered as "_DimRotatedVer", derived from CadApiCommand. It
 * overrides only ExecuteNonInteractive, which does no work of its own. All remaining behaviour is
 * inherited from the base.
 */
using System.ComponentModel.Composition;
using Talrovel.Studio.CadApi.Commands.Support;
using Talrovel.Studio.CadApi.DomainSepcificApi;
using Talrovel.Studio.CadApi.Helper.CadDialogHandling;
using Talrovel.Studio.CadApi.Helper.Level2.PropertyWindow;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Macro;
using Talrovel.Studio.Engine.DialogSenderService_;
using Microsoft.Win32;
using VectorDraw.Geometry;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bemaßen
{
    [CommandRegistration("_DimRotatedVer")]
    public class AddVerticalDimensionCommand : CadApiCommand
    {
        #region Overrides of StudioCommand

        public override void ExecuteNonInteractive()
        {
            
        }
        #endregion
    }
}
