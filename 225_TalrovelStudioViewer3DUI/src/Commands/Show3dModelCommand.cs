/*
 * Collects the world bounding block and the entities from the 3D view model, turns the plan's 3D
 * data into polygon data, and merges both through the entity factory into 3D entities. These
 * entities go to the viewer together with the view model's title. The bounding block is passed
 * both to the factory and, unless refreshing, to the viewer. A missing shape on any entity adds a
 * warning but still shows the model.
 */
using System.Linq;
using Talrovel.Messages.Contracts;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Commands;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.Viewer3D.Model.Entities;
using Teigha.Geometry;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Services;

namespace Talrovel.Studio.Viewer3D.UI.Commands
{
    [CommandRegistration("Show3DModel", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class Show3dModelCommand : HeizlastCommand
    {
        private readonly Viewer3dViewModel _viewer3dViewModel;
        private readonly Entity3DFactory _entity3DFactory;
        private readonly Polygon3dDatenFactory _entity3dDatenFactory;
        private readonly Viewer _viewer;

        /// <summary>
        /// When true, the viewer receives null in place of the freshly computed bounding block.
        /// </summary>
        public bool IsRefreshing { get; set; }

        public override void ExecuteNonInteractive()
        {
            var boundBlock3d = _viewer3dViewModel.GetWorldBoundBlock3d(ProgressIndicator);
            var entities = _viewer3dViewModel.Get3dEntites(ProgressIndicator);
            var title = _viewer3dViewModel.Titel;
            var entity3DDaten = _entity3dDatenFactory.CreateEntity3dDaten(HeizlastGewerkViewModelAlt.HeizlastProvider.Plan.Get3DData(string.Empty));
            var entities3d = _entity3DFactory.Create3dEntities(entities, entity3DDaten, HeizlastGewerkViewModelAlt.HeizlastProvider, boundBlock3d);

            // One warning covers every shapeless entity, and the entities are shown afterwards
            // regardless.
            if (entities3d.Any(entity3D => entity3D.Shape == null))
            {
                var message = new Message(string.Format("Fehler bei der 3D-Darstellung. Bei mindestens einem Bauteil kann die 3D-Ansicht nicht korrekt erstellt werden. Hinweis: Es können nur einfache, geschlossene Polygone dargestellt werden. Wenn Sie horizontale Bauteile haben, deren Kanten sich berühren, kann dies zu Problemen führen."), "MSG_FehlerBei3D-Darstellung", MessageLevel.Warning);
                ServiceLocator.Resolve<IMessageCollection>().Add(message, true);
            }

            _viewer.Show(title, entities3d, IsRefreshing ? null : boundBlock3d);
        }

        public Show3dModelCommand(Polygon3dDatenFactory entity3dDatenFactory, Entity3DFactory entity3DFactory, Viewer3dViewModel viewer3dViewModel, Viewer viewer)
        {
            _entity3dDatenFactory = entity3dDatenFactory;
            _entity3DFactory = entity3DFactory;
            _viewer3dViewModel = viewer3dViewModel;
            _viewer = viewer;
            // Both flags are set here so that each instance runs asynchronously with a progress
            // indicator.
            IsExecutedAsync = true;
            ShowProgressIndicator = true;
        }
    }
}
