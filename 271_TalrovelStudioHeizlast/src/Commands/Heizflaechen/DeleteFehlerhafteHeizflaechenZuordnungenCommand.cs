/*
 * Removes heating-surface assignments listed as faulty, given as surface numbers paired with
 * document GUIDs. GetUserInput only checks that such numbers were supplied; ExecuteNonInteractive
 * clears the heating-load messages, asks the provider to delete the assignments while drawing
 * modifications are ignored, then publishes an assignment-changed event without a handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Enities.MarkerEntities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Studio.Heizlast.Events;

namespace Talrovel.Studio.Heizlast.Commands.Heizflaechen
{
    [CommandRegistration("DeleteIncorrectHeatingSurfaceCorrelation")]
    class DeleteFehlerhafteHeizflaechenZuordnungenCommand : HeizflaechenCommand
    {
        /// <summary>
        /// Resolved on each call, so the toolbar's current message list is cleared rather than one
        /// captured at construction.
        /// </summary>
        private readonly Func<Common.UiServices.Messages.IMessageCollection> _messageCollection;
        private readonly IGlobalEventAggregator _documentEventAggregator;

        #region Public Properties

        public IEnumerable<HeizflächenNummerMitDocumentGuid> HeizflaechenNummern
        {
            get; set;
        }

        #endregion

        #region Public Constructors

        public DeleteFehlerhafteHeizflaechenZuordnungenCommand(
            IGlobalEventAggregator documentEventAggregator)
        {
            _messageCollection = () => HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages;
            _documentEventAggregator = documentEventAggregator;
        }

        #endregion

        #region Public Methods

        public override bool GetUserInput()
        {
            // There is no prompt: the list must be preset by the caller, and a null or empty list
            // ends the command without executing.
            return HeizflaechenNummern != null &&
                HeizflaechenNummern.Any();
        }

        public override void ExecuteNonInteractive()
        {
            using (new IgnoreCadDocumentModificationsSection(CadDocument.Drawing))
            {
                _messageCollection().Clear();

                HeizflaechenProvider.GetInstance().DeleteFaultyZuordnungen(HeizflaechenNummern);
            }
            _documentEventAggregator.Publish(new HeizflächenZuordnungChangedEvent());
        }

        /// <summary>
        /// Unlike HeizflaechenCommand.CanExecute, this does not consult base.CanExecute; it only
        /// requires a heating-load view model and a provider instance.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return (HeizlastGewerkViewModelAlt != null && HeizflaechenProvider.HasInstance());
        }
        #endregion
    }
}
