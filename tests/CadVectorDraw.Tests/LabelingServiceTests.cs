/*
 * Runs the labeling service end to end on an in-memory VectorDraw drawing. Pipes are lines
 * carrying a registered test entity, and an in-test provider supplies the label data keyed by
 * handle. The template is written as an XML file into a temp directory for each test and loaded
 * back. The tests check the label entity and block insert that are created, which pipes are
 * skipped, the false result when there is nothing to label or the run is cancelled, and the
 * exception for an unknown text style. xUnit creates the class once per test, so the constructor
 * creates the directory and Dispose deletes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Services.Contracts.Progress;
using Talrovel.Core.Beschriftung.Positionierung;
using Talrovel.Core.Beschriftung.Positionierung.Strategies;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.Beschriftung.Services.Cad;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.VectorDraw;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Beschriftung;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Persistence;
using Talrovel.Labeling.Data.Types;
using Teigha.Geometry;
using VectorDraw.Professional.vdFigures;
using Xunit;

namespace CadVectorDraw.Tests
{
    /// <summary>A labelled pipe of the test drawing.</summary>
    [CadEntityRegistration("TestRohr", "Rohr")]
    public class TestRohr : CadEntity, IBeschriftbareEntity
    {
        /// <summary>
        /// Backing field, so the setter can link each provider back to the entity that owns it.
        /// </summary>
        private BeschriftungsProvider _beschriftung;

        public TestRohr()
        {
            // Assigned through the property rather than the field, so the first provider also gets
            // its back-reference.
            Beschriftung = new BeschriftungsProvider();
        }

        public BeschriftungsProvider Beschriftung
        {
            get => _beschriftung;
            // Any provider assigned later is bound to this entity. The value must not be null,
            // because the back-reference is set on it straight away.
            set { _beschriftung = value; _beschriftung.BeschrifteteEntity = this; }
        }
    }

    /// <summary>The labeling service (169) placing labels for pipes of a VectorDraw drawing (275).</summary>
    public class LabelingServiceTests : IDisposable
    {
        /// <summary>
        /// The object type the provider reports for each known pipe, and the key of the template's
        /// settings row. The two must match for a pipe to be labelled.
        /// </summary>
        private const string RohrTyp = "Trinkwasser.Teilstrecken.PWC.Verteilungsleitung";
        /// <summary>
        /// Unique for each test instance, so tests never share template files.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "cadlabels-" + Guid.NewGuid().ToString("N"));

        /// <summary>Label data as a calculation would give it: the nominal size of each pipe by handle.</summary>
        private sealed class Nennweiten : ILabelingDataProvider
        {
            /// <summary>
            /// Maps a pipe's handle to its nominal size. A handle missing here gets no object type,
            /// which is how the tests model a pipe without a type.
            /// </summary>
            public readonly Dictionary<string, string> Dn = new Dictionary<string, string>();
            public bool CanLabelDrawing => true;
            public string TryGetBeschriftungsObjektTypName(string entityHandle) => Dn.ContainsKey(entityHandle) ? RohrTyp : null;
            /// <summary>
            /// Applies the template's format string to the stored size, so DN{0} with 25 gives
            /// DN25. An id missing from Dn throws KeyNotFoundException.
            /// </summary>
            public string GetBeschriftungsText(string id, string propertyNames, string formatString, bool force) => string.Format(formatString, Dn[id]);
            public IEnumerable<LabelingVariable> GetAvailableBeschriftungsMerkmale(string id) => Enumerable.Empty<LabelingVariable>();
            public bool HatAutoBeschriftung(string id) => true;
            public IEnumerable<BeschriftungsSettingSpeicherOption> GetBeschriftungsTypSpeicherOptionen(string beschriftungsTypId) => Enumerable.Empty<BeschriftungsSettingSpeicherOption>();
        }

        public LabelingServiceTests() => Directory.CreateDirectory(_directory);

        public void Dispose() => Directory.Delete(_directory, true);

        /// <summary>
        /// Writes a template with a single settings row for RohrTyp that labels the Nennweite with
        /// format DN{0}, then returns the selected template loaded from the directory. Only the
        /// text style changes between tests.
        /// </summary>
        private ILabelingTemplate LoadTemplate(string textStyle)
        {
            File.WriteAllText(Path.Combine(_directory, "Standard.beschriftungsvorlage"),
                "<?xml version=\"1.0\" standalone=\"yes\"?><BeschriftungsVorlageDataSet xmlns=\"http://tempuri.org/BeschriftungDataSet.xsd\">" +
                "<BeschriftungsSettings><ObjectTypeId>" + RohrTyp + "</ObjectTypeId><Merkmale>Nennweite</Merkmale>" +
                "<MerkmalFormat>DN{0}</MerkmalFormat><Beschriften>true</Beschriften><TextStyleId>" + textStyle + "</TextStyleId>" +
                "<TextOrientation>0</TextOrientation><UseLayerColor>true</UseLayerColor><ReferenceLine>true</ReferenceLine><Positionierung>0</Positionierung>" +
                "</BeschriftungsSettings></BeschriftungsVorlageDataSet>");
            return TemplateDataPersistence.LoadTemplateDataFromDirectory<CadLabelingSetting>(_directory).SelectedTemplate;
        }

        /// <summary>
        /// Draws the line on layer TW, saves the entity's data onto it and adds it to the drawing.
        /// It then copies the line's handle, so the entity, its line, the provider and the label
        /// all refer to one handle.
        /// </summary>
        private static TestRohr DrawPipe(VectorDrawDrawing drawing, Point3d start, Point3d end)
        {
            var line = new CadLine(start, end) { LayerID = "TW" };
            var rohr = new TestRohr { Drawing = drawing };
            rohr.Save(line);
            drawing.CadObjects.Add(line);
            rohr.Handle = line.Handle;
            return rohr;
        }

        /// <summary>
        /// Adds the layer TW that the pipes are drawn on, then registers the entity types of this
        /// test assembly, TestRohr among them, with the repository.
        /// </summary>
        private static VectorDrawDrawing NewDrawingWithRegisteredEntities(out VectorDraw.Professional.vdObjects.vdDocument document)
        {
            var drawing = VectorDrawDrawingTests.NewDrawing(out document);
            drawing.Layers.CreateLayer("TW");
            drawing.GetEntityRepository();
            CadEntityRepository.RegisterEntitiesFromAssembly(typeof(TestRohr).Assembly);
            return drawing;
        }

        [Fact]
        public void APipeGetsItsLabelOnTheLabelLayerAndTheLabelCanBeRemoved()
        {
            var drawing = NewDrawingWithRegisteredEntities(out var document);
            var rohr = DrawPipe(drawing, new Point3d(0, 0, 0), new Point3d(10, 0, 0));
            var daten = new Nennweiten();
            daten.Dn[rohr.Handle] = "25";
            // Every positioning strategy is passed in, so label placement is left to the service.
            var service = new LabelingService(new BitmapPositionierungsService(StrategieFactory.CreateAllStrategies().ToArray()));
            var progress = new List<string>();
            // Collected so the test can check that progress reports name the pipe's object type.
            service.ProgressChanged += (s, e) => progress.Add(e.StateMessage);

            // Returns true because a pipe was labelled.
            Assert.True(service.LabelDrawing(daten, drawing, new IBeschriftbareEntity[] { rohr }, LoadTemplate("Schrifthöhe 1,75"), false));

            // Exactly one label entity exists, and it points back to the pipe by handle.
            var label = drawing.GetEntityRepository().GetEntities<BeschriftungsEntity>().Single();
            Assert.Equal("DN25", label.BeschriftungsText);
            Assert.Equal((string)rohr.Handle, label.BeschrifteteEntityHandle);
            var insert = document.Model.Entities.OfType<vdInsert>().Single();
            // The label is placed on the pipe's layer name with _Beschriftung appended, not on TW
            // itself.
            Assert.Equal("TW_Beschriftung", insert.Layer.Name);
            var text = insert.Block.Entities.OfType<vdText>().Single();
            Assert.Equal("DN25", text.TextString);
            // The block holds the label in meters; the insert scales it to drawing units.
            Assert.Equal(0.175, text.Height, 6);
            // The insert's X scale of 100 turns the block's text height of 0.175 into 17.5 drawing
            // units.
            Assert.Equal(100, insert.Xscale, 6);
            // The entity keeps the template's settings for later runs.
            Assert.Equal(Beschriften.Auto, rohr.Beschriftung.Beschriften);
            Assert.Equal("Schrifthöhe 1,75", rohr.Beschriftung.Settings.TextStyle);
            Assert.Contains(progress, p => p.Contains(RohrTyp));

            // Removal flags the insert deleted rather than dropping it from the model, and removes
            // the label entity from the repository.
            service.RemoveLabeling(drawing, null);
            Assert.True(insert.Deleted);
            Assert.Empty(drawing.GetEntityRepository().GetEntities<BeschriftungsEntity>());
        }

        [Fact]
        public void PipesSetToNeverAndPipesWithoutTypeGetNoLabelAndCancelStops()
        {
            var drawing = NewDrawingWithRegisteredEntities(out var document);
            var niemals = DrawPipe(drawing, new Point3d(0, 0, 0), new Point3d(10, 0, 0));
            // Niemals excludes this pipe even though the provider knows its size.
            niemals.Beschriftung.Beschriften = Beschriften.Niemals;
            // This pipe has no entry in Dn, so the provider reports no object type for it.
            var ohneTyp = DrawPipe(drawing, new Point3d(0, 5, 0), new Point3d(10, 5, 0));
            var daten = new Nennweiten();
            daten.Dn[niemals.Handle] = "25";
            var service = new LabelingService(new BitmapPositionierungsService(StrategieFactory.CreateAllStrategies().ToArray()));

            // The run still returns true although neither pipe gets an insert. An empty entity
            // list, on the other hand, returns false.
            Assert.True(service.LabelDrawing(daten, drawing, new IBeschriftbareEntity[] { niemals, ohneTyp }, LoadTemplate("Schrifthöhe 1,75"), false));
            Assert.Empty(document.Model.Entities.OfType<vdInsert>());
            Assert.False(service.LabelDrawing(daten, drawing, new IBeschriftbareEntity[0], LoadTemplate("Schrifthöhe 1,75"), false));

            // With Immer the pipe would now be labelled, but the added handler cancels on every
            // progress event. The run therefore returns false and the drawing keeps no insert.
            niemals.Beschriftung.Beschriften = Beschriften.Immer;
            service.ProgressChanged += (s, e) => e.Cancel = true;
            Assert.False(service.LabelDrawing(daten, drawing, new IBeschriftbareEntity[] { niemals }, LoadTemplate("Schrifthöhe 1,75"), false));
            Assert.Empty(document.Model.Entities.OfType<vdInsert>());
        }

        [Fact]
        public void AnUnknownTextStyleOfTheTemplateIsRefused()
        {
            var drawing = NewDrawingWithRegisteredEntities(out _);
            var rohr = DrawPipe(drawing, new Point3d(0, 0, 0), new Point3d(10, 0, 0));
            var daten = new Nennweiten();
            daten.Dn[rohr.Handle] = "25";
            var service = new LabelingService(new BitmapPositionierungsService(StrategieFactory.CreateAllStrategies().ToArray()));

            // A style name the drawing does not define stops the run with an
            // InvalidOperationException, and the message names the style.
            var error = Assert.Throws<InvalidOperationException>(() =>
                service.LabelDrawing(daten, drawing, new IBeschriftbareEntity[] { rohr }, LoadTemplate("Schrifthöhe 9,99"), false));
            Assert.Contains("Schrifthöhe 9,99", error.Message);
        }
    }
}
