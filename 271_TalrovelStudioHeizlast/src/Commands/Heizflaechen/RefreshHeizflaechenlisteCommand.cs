/*
 * Rebuilds all consumer assignments of the drawing and notifies listeners. ExecuteNonInteractive
 * clears the heating-load messages before refreshing; RefreshHeizflächen, shared with subclasses,
 * updates assignments while drawing modifications are ignored, marks the design as refreshed and
 * then publishes the change event.
 */
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Heizlast.Events;

namespace Talrovel.Studio.Heizlast.Commands.Heizflaechen
{
    [CommandRegistration("RefreshConsumerList")]
    public class RefreshHeizflaechenlisteCommand : HeizflaechenCommand
    {
        private readonly IGlobalEventAggregator _documentEventAggregator;

        public RefreshHeizflaechenlisteCommand(
           IGlobalEventAggregator documentEventAggregator)
        {
            _documentEventAggregator = documentEventAggregator;
        }
        
        public override void ExecuteNonInteractive()
        {
            HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages.Clear();
            RefreshHeizflächen();
        }


        protected void RefreshHeizflächen()
        {
            using (var section = new IgnoreCadDocumentModificationsSection(CadDocument.Drawing))
            {
                HeizlastGewerkViewModelAlt.HeizflaechenProvider.AktualisiereAlleVerbraucherZuordnungen(CadDocument);
                HeizlastGewerkViewModelAlt.IsHeizflaechenAuslegungRefreshed = true;

            }
            // Published after the section is disposed and without a handle, so it names no
            // specific surface.
            _documentEventAggregator.Publish(new HeizflächenZuordnungChangedEvent());
        }
    }
}
