/*
 * Shows the scale of the current drawing in a message box. The message appears inside
 * GetUserInput, which always returns true. ExecuteNonInteractive is empty, so the command does
 * nothing beyond the message.
 */
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    [CommandRegistration("ShowScaleFactor", Hidden = true)]
    class ShowScaleFactorCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            StudioDialogs.ShowMessageBox(CadDocument.Drawing.DrawingInfo.DrawingScale.ToString(), "Hinweis",
                                        TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Information);
            return true;
        }
    }
}
