/*
 * Clears the consumer assignment of heating surfaces. GetUserInput takes the surface the command
 * was invoked on, else a preset list, else an interactive selection filtered to surfaces;
 * ExecuteNonInteractive resets each one, redraws it, refreshes the consumer list and publishes a
 * change event only if at least one surface had been assigned.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Events;

namespace Talrovel.Studio.Heizlast.Commands.Heizflaechen
{
    [CommandRegistration("ResetConsumers", typeof(HeizflaechenBasisEntity))]
    public class DeleteHeizflaechenZuordnungCommand : HeizflaechenZuordnungsCommand
    {
        private readonly IGlobalEventAggregator _documentEventAggregator;


        public DeleteHeizflaechenZuordnungCommand(
            IGlobalEventAggregator documentEventAggregator)
        {
            _documentEventAggregator = documentEventAggregator;
        }

        public IEnumerable<HeizflaechenBasisEntity> Heizflaechen { get; set; }

        #region Public Methods

        public override bool GetUserInput()
        {
            var cadEntityEditor = new CadEntityEditor(CadEditor, EntityRepository);

            // A command target overrides any preset list; the selection prompt appears only when
            // neither is present.
            if(CommandTarget is HeizflaechenBasisEntity)
            {
                this.Heizflaechen = new [] {CommandTarget as HeizflaechenBasisEntity};
            }

            if (this.Heizflaechen == null)
            {
                Heizflaechen = cadEntityEditor.StartSelectEntities("Wählen Sie die Heizflächen, deren Zuordnung gelöscht werden sollen.").OfType<HeizflaechenBasisEntity>();
            }

            // False for an empty selection, so nothing is reset.
            return Heizflaechen.Any();
        }

        public override void ExecuteNonInteractive()
        {
            // Counts surfaces that were assigned before the reset; for example three selected with
            // one assigned gives 1 and an event, while none assigned gives 0 and no event.
            int zugeordneteHeizflaechenGelöscht = 0;

            foreach (var heizfläche in Heizflaechen)
            {

                if (heizfläche.Zugeordnet)
                {
                    zugeordneteHeizflaechenGelöscht++;
                }

                // Every surface in the list is reset and redrawn, whether it was assigned or not.
                heizfläche.Zugeordnet = false;

                heizfläche.ResetDhciZuordnung(CadDocument);
                heizfläche.UpdateDrawing(true, false);
            }

            HeizlastGewerkViewModelAlt.HeizflaechenProvider.RefreshVerbraucherListe();

            if (zugeordneteHeizflaechenGelöscht > 0)
            {
                _documentEventAggregator.Publish(new HeizflächenZuordnungChangedEvent());
            }
        }
        #endregion
    }
}
