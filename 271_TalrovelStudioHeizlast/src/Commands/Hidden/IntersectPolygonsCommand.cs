/*
 * Lets the user select ceilings or floors and hands them to the Erfassung of the static
 * HeizlastProvider for intersection. The command runs synchronously. GetUserInput keeps only
 * HorizontalesBauteilEntity objects from the selection and fails if none remain.
 * ExecuteNonInteractive then passes that filtered sequence on.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.ViewModels;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    [CommandRegistration("IntersectPolygonsCommand", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter), Hidden = true)]
    class IntersectPolygonsCommand : HeizlastCommand
    {
        private IEnumerable<HorizontalesBauteilEntity> _SelectedHorizontaleEntities;

        public IntersectPolygonsCommand()
        {
            IsExecutedAsync = false;
        }

        public override bool GetUserInput()
        {
            var cadEntityEditor = new CadEntityEditor(CadEditor, EntityRepository);
            var selection = cadEntityEditor.StartSelectEntities("Decken oder Böden auswählen");
            // Deferred filter, so it is evaluated again when Intersect enumerates it.
            _SelectedHorizontaleEntities = selection.OfType<HorizontalesBauteilEntity>();

            return _SelectedHorizontaleEntities.Any();
        }

        public override void ExecuteNonInteractive()
        {
            HeizlastGewerkViewModelAlt.HeizlastProvider.Erfassung.Intersect(_SelectedHorizontaleEntities);
        }
    }
}
