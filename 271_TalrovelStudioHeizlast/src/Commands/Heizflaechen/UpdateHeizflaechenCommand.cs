/*
 * Updates heating-surface symbols for a selection of floors, rooms and heating surfaces, using the
 * connection type, valve position and wall distance from the options. GetUserInput first runs the
 * inherited input step, then splits one selection by entity type. ExecuteNonInteractive clears the
 * heating-load messages and has the provider update the symbols with redraw disabled. It then
 * refreshes the heating-surface list. Options are loaded from the application data repository at
 * start and saved back at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Studio.Heizlast.Optionen;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Heizlast.Commands.Heizflaechen
{
  [CommandRegistration("UpdateConsumerComponents", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
  public class UpdateHeizflaechenCommand : RefreshHeizflaechenlisteCommand
  {
    #region Private Fields

    private readonly IApplicationDataRepository _ApplicationDataRepository;
    private readonly Func<IMessageCollection> _messageCollection;

    private IEnumerable<EtagenEntity> _SelectedEntagenEntities;
    private IEnumerable<RaumEntity> _SelectedRaumEntities;
    private IEnumerable<HeizflaechenBasisEntity> _selectedHeizflaechenEntities;

    #endregion

    #region Public Properties

    public CreateHeizflaechenZuordnungOptionenViewModel CommandOptions { get => base.CommandOptions as CreateHeizflaechenZuordnungOptionenViewModel; }

    #endregion

    #region Public Constructors

    public UpdateHeizflaechenCommand(IApplicationDataRepository applicationDataRepository, IGlobalEventAggregator documentEventAggregator) : base(documentEventAggregator)
    {
      _ApplicationDataRepository     = applicationDataRepository;
      // Stored as a function so the message collection is looked up through the context each time
      // it is used, not when the command is constructed.
      _messageCollection             = () => this.HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages;
      this.IsExecutedAsync           = false;
      // The command runs synchronously, and its progress indicator is passed on to the provider's
      // update.
      this.ShowProgressIndicator     = true;
    }

    #endregion

    #region Public Methods

    public override void ExecuteNonInteractive()
    {
      _messageCollection().Clear();
      // The using block disposes the section even if the update throws, so redraw and actions are
      // restored; the list refresh runs after that.
      using (new DisableRedrawAndActionsSection(CadDocument.Drawing))
      {
        HeizlastGewerkViewModelAlt.HeizflaechenProvider.UpdateHeizflaechenSymbole(CadDocument,
                                                                   CommandOptions.SelectedHeizkoerperAnschlussArtItem.AnschlussArt,
                                                                   CommandOptions.SelectedHeizkoerperVentilPositionItem.Position,
                                                                   CommandOptions.AbstandWandCm,
                                                                   _SelectedEntagenEntities,
                                                                   _SelectedRaumEntities,
                                                                   _selectedHeizflaechenEntities,
                                                                   ProgressIndicator);
      }
      RefreshHeizflächen();
    }
            

    public override bool GetUserInput()
    {
      // If the inherited input step returns false, no selection is requested.
      if (!base.GetUserInput())   
      {
        return false;
      } 

      // Materialised once so the three type filters read the same selection; entities of any other
      // type are ignored.
      var selectedCadEntity = new CadEntityEditor(CadEditor, EntityRepository).StartSelectEntities("Heizflächen, Räume oder Etagen auswählen").ToArray();
      _SelectedEntagenEntities         = selectedCadEntity.OfType<EtagenEntity>().ToArray();
      _SelectedRaumEntities            = selectedCadEntity.OfType<RaumEntity>().ToArray();
      _selectedHeizflaechenEntities    = selectedCadEntity.OfType<HeizflaechenBasisEntity>().ToArray();

      // Returns true when at least one of the three groups has an entry; a selection containing
      // only other entities gives false.
      return _SelectedEntagenEntities.Any() || _SelectedRaumEntities.Any() || _selectedHeizflaechenEntities.Any();
    }

    public override void OnStartingCommand()
    {
      base.CommandOptions                          = new CreateHeizflaechenZuordnungOptionenViewModel(_ApplicationDataRepository.LoadObject<CreateHeizflaechenZuordnungOptionen>());
      CommandOptions.HeizlastGewerkViewModelAlt    = this.HeizlastGewerkViewModelAlt;
      // Shows the three fields whose values ExecuteNonInteractive passes to the provider.
      CommandOptions.IsAnschlussartVisible         = true;
      CommandOptions.IsVentilPositionVisible       = true;
      CommandOptions.IsAbstandWandVisible          = true;
      base.OnStartingCommand();
    }

    public override void OnTerminatingCommand()
    {
      // Saving on termination lets the next run start with the same choices.
      _ApplicationDataRepository.SaveObject(CommandOptions.Model);
      base.OnTerminatingCommand();
    }

    #endregion
  }
}
