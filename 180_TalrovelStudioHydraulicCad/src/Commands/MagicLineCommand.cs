/*
 * Runs the smart-pipe command without a progress indicator. On start, it sets its options to a
 * MagicLineOptions object loaded from the user data repository.
 */
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Studio.Engine.CommandModel;


namespace Talrovel.Studio.Hydraulic.Cad.Commands;

[CommandRegistration("MagicLine")]
public class MagicLineCommand : SmartPipeCommand
{
    public MagicLineCommand(IUserDataRepository userDataRepository, BauteilAnbindungsService bauteilAnbindungsService,
        IComponentRepository bauteilRepository)
        : base(userDataRepository, bauteilAnbindungsService, bauteilRepository)
    {
        ShowProgressIndicator = false;
    }

    public override void OnStartingCommand()
    {
        base.OnStartingCommand();
        // This runs after base.OnStartingCommand, so CommandOptions ends up holding the loaded
        // MagicLineOptions.
        CommandOptions = UserDataRepository.LoadObject<MagicLineOptions>();
    }
}
