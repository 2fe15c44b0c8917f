/*
 * Provides the helpers that the other test classes use to open a drawing with layers and to draw
 * pipes, and tests pipe entities with them. The tests cover reading pipes back as segments with
 * connections and joining collinear pipes, both through LeitungsVerbindungsAlgorithmus and through
 * the optimisation service. They also cover writing an entity known only by its handle, finding
 * that two fittings are connected, and turning a symbol circle into an ellipse. Each drawing is a
 * BricsCadDrawing on a newly added document with the Grundriss drawing info.
 */
using System;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;
using Talrovel.Core.EntityModel.Pipework.SweepLine;
using Teigha.Geometry;
using Xunit;

namespace EntityModel.Tests
{
    /// <summary>Pipes of the pipework entity model, drawn in a drawing of the BricsCAD stand-in.</summary>
    public class PipeworkTests
    {
        /// <summary>
        /// A fixed drawing info: valid, of type plan and at scale 100.
        /// </summary>
        internal sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            /// <summary>
            /// The empty accessors drop every handler, so a change of DrawingType, as other tests
            /// make, notifies no one.
            /// </summary>
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        /// <summary>
        /// The entity assemblies are loaded before the first drawing opens, as in the host, so that the repository's one
        /// scan of the loaded assemblies registers their entities.
        /// </summary>
        private static readonly System.Reflection.Assembly[] EntityAssemblies =
            { typeof(RohrsegmentEntity).Assembly, typeof(Talrovel.Core.EntityModel.Heating.Heizflaechen.HeizkoerperEntity).Assembly };

        /// <summary>
        /// Each call adds a new document and then creates every layer passed in, in order.
        /// </summary>
        internal static IDrawing OpenDrawing(params string[] layers)
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("EntityModel.dwg"), new Grundriss());
            foreach (var layer in layers)
                drawing.Layers.CreateLayer(layer);
            return drawing;
        }

        /// <summary>
        /// The pipe entity is saved onto the line before the line is added, and the handle is
        /// returned after the add, so callers can find the line again with GetCadObject.
        /// </summary>
        internal static string DrawPipe(IDrawing drawing, string layer, Point3d start, Point3d end)
        {
            var line = new CadLine(start, end) { LayerID = layer };
            new RohrsegmentEntity { Drawing = drawing }.Save(line);
            drawing.CadObjects.Add(line, true);
            return line.Handle;
        }

        [Fact]
        public void PipesAreReadBackAsSegmentsOfTheirLayerAndCollinearOnesAreJoined()
        {
            var drawing = OpenDrawing("DEND_TW");
            DrawPipe(drawing, "DEND_TW", new Point3d(0, 0, 0), new Point3d(2, 0, 0));
            DrawPipe(drawing, "DEND_TW", new Point3d(2, 0, 0), new Point3d(5, 0, 0));

            // Before the joining, each drawn line is still its own segment.
            var rohre = drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW").ToArray();
            Assert.Equal(2, rohre.Length);
            // The pipe starting at x 0 has one connection at each of its ends, (0, 0, 0) and (2,
            // 0, 0).
            var anschluesse = rohre.Single(r => ((CadLine)r.GetCadObject()).StartPoint.X == 0).Connections;
            Assert.Equal(new[] { new Point3d(0, 0, 0), new Point3d(2, 0, 0) }, anschluesse.Select(c => c.VerbindungsPunkt));
            // The pipes lie on DEND_TW, yet their connections list "kw" as the layer they can
            // connect to.
            Assert.All(anschluesse, c => Assert.Equal(new[] { "kw" }, c.AnschliessbareLayer));

            // Lines are added, Execute runs, and ConnectPipes then writes the joined result back
            // into the drawing.
            var verbinden = new LeitungsVerbindungsAlgorithmus();
            verbinden.AddLines(rohre.Select(r => (CadLine)r.GetCadObject()).ToArray());
            verbinden.Execute();
            verbinden.ConnectPipes(drawing);

            // The segments 0 to 2 and 2 to 5 have become one pipe from 0 to 5.
            var rohr = Assert.Single(drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW"));
            var linie = (CadLine)rohr.GetCadObject();
            Assert.Equal(new Point3d(0, 0, 0), linie.StartPoint);
            Assert.Equal(new Point3d(5, 0, 0), linie.EndPoint);
        }

        [Fact]
        public void APipeKnownByItsHandleAloneIsWrittenToTheDrawing()
        {
            var drawing = OpenDrawing("DEND_TW");
            var handle = DrawPipe(drawing, "DEND_TW", new Point3d(0, 0, 0), new Point3d(2, 0, 0));

            // This entity is never saved onto a CAD object; it carries only the handle of the line
            // drawn above, and UpdateDrawing writes its flag to that line.
            new RohrsegmentEntity { Drawing = drawing, Handle = handle, IstAutomatischEingebaut = true }.UpdateDrawing();

            Assert.True(drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW").Single().IstAutomatischEingebaut);
        }

        [Fact]
        public void ACollinearPipeLyingInsideAnotherIsJoinedIntoTheOuterPipe()
        {
            var drawing = OpenDrawing("DEND_TW");
            // The outer pipe runs from 0 to 9, and the inner pipe from 2 to 5 lies wholly within
            // it.
            var aussen = (CadLine)drawing.CadObjects.GetCadObject(DrawPipe(drawing, "DEND_TW", new Point3d(0, 0, 0), new Point3d(9, 0, 0)));
            var innen = (CadLine)drawing.CadObjects.GetCadObject(DrawPipe(drawing, "DEND_TW", new Point3d(2, 0, 0), new Point3d(5, 0, 0)));

            var linie = new GezeichnetesRohrnetzOptimierungsService(new LeitungsVerbindungsAlgorithmus()).VerbindeColineareLeitungen(drawing, aussen, innen);

            Assert.Equal(9, linie.Length, 6);
            // Start and end are sorted because only their positions, not their order, are checked.
            Assert.Equal(new[] { 0d, 9d }, new[] { linie.StartPoint.X, linie.EndPoint.X }.OrderBy(x => x));
        }

        [Fact]
        public void TwoFittingsJoinedAtOnePointAreBothConnected()
        {
            // A fitting is a block reference to a block named "T" with one connection at an offset
            // from its position.
            RohrnetzEntity Formteil(Point3d position, Point3d anschluss)
            {
                var formteil = new RohrnetzEntity();
                formteil.Save(new CadBlockReference(new CadBlock { Name = "T" }, position, 1));
                formteil.Connections = new[] { new CadEntityConnection { RelativerVerbindungsPunkt = anschluss, AnschliessbareLayer = new[] { "kw" } } };
                return formteil;
            }

            // Position plus offset puts the connection of the left fitting (0 + 1) and of the
            // right fitting (2 - 1) both at (1, 0, 0).
            var links = Formteil(new Point3d(0, 0, 0), new Point3d(1, 0, 0));
            var rechts = Formteil(new Point3d(2, 0, 0), new Point3d(-1, 0, 0));

            // The fittings are added and Execute runs before IsConnected is asked.
            var verbunden = new IsConnectedAlgorithmus();
            verbunden.AddRohrnetzEntites(new RohrnetzBaseEntity[] { links, rechts });
            verbunden.Execute();

            Assert.True(verbunden.IsConnected(links.Connections[0]));
            Assert.True(verbunden.IsConnected(rechts.Connections[0]));
        }

        [Fact]
        public void ACircleOfASymbolGraphicFillsItsBox()
        {
            // The circle fills a 4 by 2 box from the origin, so its centre is (2, 1, 0) and its
            // radii are 2 and 1.
            var ellipse = new Circle { Width = 4, Height = 2 }.ToCadEllipse();

            Assert.Equal(new Point3d(2, 1, 0), ellipse.CenterPoint);
            Assert.Equal(2, ellipse.RadiusX, 6);
            Assert.Equal(1, ellipse.RadiusY, 6);
        }
    }
}
