/*
 * Places all consumers of the selected floors or rooms in one run and then refreshes every
 * assignment. GetUserInput collects floor and room entities from a single selection;
 * ExecuteNonInteractive clears the heating-load messages, hands the radiator connection type,
 * valve position and wall distance from the options to the provider's bulk placement with redraw
 * disabled, and finally calls the inherited RefreshHeizflächen, which updates assignments and
 * publishes the change event. Options are loaded when the command starts and saved when it
 * terminates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Studio.Heizlast.ViewModels;

namespace Talrovel.Studio.Heizlast.Commands.Heizflaechen
{
    [CommandRegistration("SetAllConsumers", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class PlatziereHeizflaechenCommand : RefreshHeizflaechenlisteCommand
    {
        private readonly IApplicationDataRepository _ApplicationDataRepository;
        /// <summary>
        /// Resolved lazily, so clearing targets the toolbar's current message list.
        /// </summary>
        private readonly Func<IMessageCollection> _messageCollection;
        private IEnumerable<EtagenEntity> _SelectedEntagenEntities;
        private IEnumerable<RaumEntity> _SelectedRaumEntities;

        public new CreateHeizflaechenZuordnungOptionenViewModel CommandOptions => base.CommandOptions as CreateHeizflaechenZuordnungOptionenViewModel;

        public override void ExecuteNonInteractive()
        {
            _messageCollection().Clear();

            // Redraw and actions stay off for the whole bulk placement; the refresh runs after
            // this section is disposed.
            using (var fast = new DisableRedrawAndActionsSection(CadDocument.Drawing))
            {
                HeizlastGewerkViewModelAlt.HeizflaechenProvider.PlatziereAlleVerbraucher(
                    CadDocument, 
                    CommandOptions.SelectedHeizkoerperAnschlussArtItem.AnschlussArt,
                    CommandOptions.SelectedHeizkoerperVentilPositionItem.Position,
                    CommandOptions.AbstandWandCm,
                    _SelectedEntagenEntities,
                    _SelectedRaumEntities,
                    ProgressIndicator);
            }

            RefreshHeizflächen();
        }

        public override bool GetUserInput()
        {
            var cadEntityEditor = new CadEntityEditor(CadEditor, EntityRepository);

            var selectedEntities = cadEntityEditor.StartSelectEntities("Räume oder Etagen auswählen");
            _SelectedEntagenEntities = selectedEntities.OfType<EtagenEntity>();
            _SelectedRaumEntities = selectedEntities.OfType<RaumEntity>();

            // True if the selection holds at least one floor or room; other selected entities are
            // ignored.
            return _SelectedEntagenEntities.Any() || _SelectedRaumEntities.Any();
        }

        #region Command Options
        /// <summary>
        /// Builds the same options view model as the single assignment command, loaded from the
        /// repository injected in the constructor, before the base start runs.
        /// </summary>
        public override void OnStartingCommand()
        {
            base.CommandOptions = new CreateHeizflaechenZuordnungOptionenViewModel(
                _ApplicationDataRepository.LoadObject<Optionen.CreateHeizflaechenZuordnungOptionen>())
            {
                HeizlastGewerkViewModelAlt = HeizlastGewerkViewModelAlt,
                IsAnschlussartVisible = true,
                IsVentilPositionVisible = true,
                IsAbstandWandVisible = true
            };

            base.OnStartingCommand();
        }
        public override void OnTerminatingCommand()
        {
            _ApplicationDataRepository.SaveObject(CommandOptions.Model);
            base.OnTerminatingCommand();
        }
        #endregion

        /// <summary>
        /// The event aggregator goes to the base so RefreshHeizflächen can publish the change
        /// event.
        /// </summary>
        public PlatziereHeizflaechenCommand(
            IApplicationDataRepository applicationDataRepository, IGlobalEventAggregator documentEventAggregator) 
            : base (documentEventAggregator)
        {
            _ApplicationDataRepository = applicationDataRepository;
            _messageCollection = () => HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages;
        }

    }
}
