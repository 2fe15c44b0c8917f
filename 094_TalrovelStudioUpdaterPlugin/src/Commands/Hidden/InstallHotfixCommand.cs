/*
 * Registers a hidden "Hotfix" command that inherits the update-install behaviour; its input step
 * forwards straight to the base, so prompting and cancellation work exactly as in
 * InstallUpdateCommand.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.ResultTypes;
using Talrovel.Studio.Engine.ResolvedDialogs.MessageBox;

namespace Talrovel.Studio.UpdaterPlugin.Commands.Hidden
{
  [CommandRegistration("Hotfix", Hidden = true)]
  class InstallHotfixCommand : InstallUpdateCommand
  {
    private readonly IMessageBox _messageBox;
    private string _hotfixId;

    public override void GetUserInput(ref bool cancel)
    {
      base.GetUserInput(ref cancel);
    }
  }
}
