/*
 * Attaches an arrow marker with a shared label to each flagged entity. Execute reads the handles
 * from "ids", the marker positions from "positions" and the label from "arrowText". It resolves
 * the handles to entities through the drawing's repository and adds one marker per entity in a
 * single CAD transaction. After the commit it redraws the editor so the markers become visible.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Enities.MarkerEntities;
using Talrovel.Core.QuickFixes.Properties;
using Talrovel.Messages.Services.Solutions;
using Teigha.Geometry;
using System.Linq;
using System.Windows.Media.Media3D;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixTo("ShowMarker", true)]
    internal class ShowMarkersQuickFix : QuickFix
    {
        private readonly ICadEditor _cadEditor;

        public ShowMarkersQuickFix(ICadEditor cadEditor)
        {
            _cadEditor = cadEditor;
        }

        /// <inheritdoc />
        public override string Description => Resources.ShowMarkersQuickFix_Markiert_alle_fehlerhaften_Objekte;

        /// <inheritdoc />
        public override string Text => Resources.ShowMarkersQuickFix_Markieren;

        public override void Execute(object parameter)
        {
            var arrowText = GetSolutionParameter("arrowText");

            var markedEntities = Converter.IdsFromString(GetSolutionParameter("ids"));
            // With no ids, positions are not parsed, no transaction is opened and no redraw
            // happens.
            if (!markedEntities.Any())
            {
                return;
            }

            var positions = Talrovel.Core.QuickFixes.Solutions.Converter.Point3DsFromString(GetSolutionParameter("positions"));

            var drawing = _cadEditor.Drawing;
            var repository = drawing.GetEntityRepository();
            var entities = repository.GetEntitiesFromHandles(markedEntities).ToArray();

            using (var t = new CadTransaction(drawing))
            {
                // The i-th entity is paired with the i-th position by index, so positions are read
                // in the same order as the entities.
                for (var i = 0; i < entities.Length; i++)
                {
                    var entity = entities[i];
                    var position = positions[i];

                    // An entity whose handle has no CAD object in the drawing gets no marker, and
                    // its paired position is skipped with it.
                    if (drawing.CadObjects.TryGetCadObject(entity.Handle) == null)
                    {
                        continue;
                    }

                    ShowMarkers(entity, arrowText, position);
                }

                t.CommitTransaction();
            }

            _cadEditor.Redraw();
        }

        public void ShowMarkers(CadEntity cadEntity, string arrowText, Point3D position)
        {
            // The marker stores the marked entity's handle in addition to being attached to that
            // entity.
            var arrowMarker = new ArrowMarkerEntity
            {
                MarkerPosition = position.AsPoint3d(),
                Text = arrowText,
                MarkedEntityHandle = cadEntity.Handle
            };

            cadEntity.AddMarkerEntity(arrowMarker);
        }
    }
}
