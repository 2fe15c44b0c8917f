/*
 * Splits pipe line segments at component connection points, one layer at a time. CutLines first
 * loads every RohrnetzEntity from the drawing's repository. It then groups the entities to split
 * by the layer of their CAD object. For each layer a fresh LeitungsTrennungsAlgorithmus receives
 * that group's CadLine segments and the connection points that can connect to that layer. It is
 * then executed and writes its result back to the drawing before the next layer is handled.
 */
using System.Linq;
using Talrovel.Core.CadApi;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
    public class CadDocumentLineCutter
    {
        #region Felder

        /// <summary>
        /// Refilled on every CutLines call, so connection points reflect the repository at the time
        /// of that call.
        /// </summary>
        private Entities.RohrnetzEntity[] _bauteile;

        private readonly IDrawing _CadDocument;

        /// <summary>
        /// Replaced for each layer group, so lines and points of one layer never reach the
        /// algorithm run for another.
        /// </summary>
        private LeitungsTrennungsAlgorithmus _LineCutter;

        #endregion


        #region KonstruktorenDesctruktor

        public CadDocumentLineCutter(IDrawing cadDocument)
        {
            _CadDocument = cadDocument;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Only the entities passed in are split; connection points are taken from the loaded
        /// component list.
        /// </summary>
        public void CutLines(System.Collections.Generic.IEnumerable<Entities.RohrnetzBaseEntity> zuTrennendeBauteile)
        {
            _bauteile =
                _CadDocument.GetEntityRepository()
                    .GetEntities<Entities.RohrnetzEntity>()
                    .ToArray();

            // Grouping uses the LayerID of each entity's CAD object, so entities on the same layer
            // share one run.
            var layerGroups =
                zuTrennendeBauteile.GroupBy(item => item.GetCadObject().LayerID)
                                   .Select(g => new {LayerId = g.Key, Bauteile = g})
                                   .ToArray();

            foreach (var layerGroup in layerGroups)
            {
                // Only RohrsegmentEntity items whose CAD object is a CadLine are passed as lines;
                // other entities in the group are dropped.
                _LineCutter = new LeitungsTrennungsAlgorithmus();
                // Alle Liniensegmente ermitteln
                var linien =
                    layerGroup.Bauteile.OfType<Entities.RohrsegmentEntity>()
                                       .Select(e => e.GetCadObject() as CadApi.GraphicPrimitives.CadLine)
                                       .Where(l => l != null)
                                       .ToArray();

                // Alle Punkte, an denen es auf dem selben Layer andere Bauteile gibt
                var points =
                    _bauteile
                                       .SelectMany(b => b.Connections)
                                       .Where(con => con.CanConnectToLayer(layerGroup.LayerId))
                                       .Select(con => con.VerbindungsPunkt)
                                       .ToArray();

                // Lines and points must both be added before Execute runs.
                _LineCutter.AddLines(linien);
                _LineCutter.AddPoints(points);
                _LineCutter.Execute();
                // Each layer's result is written immediately, so later groups run after earlier
                // writes have been applied.
                _LineCutter.WriteToDrawing(_CadDocument, false);
            }
        }

        #endregion
    }
}
