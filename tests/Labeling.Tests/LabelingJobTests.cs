using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Core.Beschriftung;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Beschriftung.Panel.ExtensionMethods;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.Beschriftung.Services.Cad;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.Beschriftung.Services.Services;
using Talrovel.Core.Beschriftung.UI.ViewModels;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Beschriftung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Labeling.CalculationResultProvider;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Persistence;
using Talrovel.Labeling.Data.Types;
using Teigha.Geometry;
using Xunit;

namespace Labeling.Tests
{
    /// <summary>
    /// The labelling job on a small drinking-water network drawn with the BricsCAD stand-in: label data from a
    /// calculation result (289), texts by the template (290, 169), positions by the strategies of 227, labels added
    /// to the drawing by the engine of the labelling functions (032).
    /// </summary>
    public class LabelingJobTests : IDisposable
    {
        private const string PipeType = "Trinkwasser.Teilstrecken.PWC.Verteilungsleitung";
        private readonly CultureInfo _culture = CultureInfo.CurrentCulture;
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "labeljob-" + Guid.NewGuid().ToString("N"));

        /// <summary>Loaded before the first drawing opens, so that the repository's one scan registers pipes and labels.</summary>
        private static readonly System.Reflection.Assembly[] EntityAssemblies =
            { typeof(RohrsegmentEntity).Assembly, typeof(BeschriftungsEntity).Assembly };

        private sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        public LabelingJobTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Directory.CreateDirectory(_directory);
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = _culture;
            Directory.Delete(_directory, true);
        }

        private ILabelingTemplate LoadTemplate()
        {
            File.WriteAllText(Path.Combine(_directory, "Standard.beschriftungsvorlage"),
                "<?xml version=\"1.0\" standalone=\"yes\"?><BeschriftungsVorlageDataSet xmlns=\"http://tempuri.org/BeschriftungDataSet.xsd\">" +
                "<BeschriftungsSettings><ObjectTypeId>" + PipeType + "</ObjectTypeId><Merkmale>Nennweite;Fließgeschwindigkeit</Merkmale>" +
                "<MerkmalFormat>DN{0};v={1} m/s</MerkmalFormat><Beschriften>true</Beschriften><TextStyleId>Schrifthöhe 1,75</TextStyleId>" +
                "<TextOrientation>-1</TextOrientation><UseLayerColor>true</UseLayerColor><ReferenceLine>true</ReferenceLine><Positionierung>0</Positionierung>" +
                "</BeschriftungsSettings></BeschriftungsVorlageDataSet>");
            return TemplateDataPersistence.LoadTemplateDataFromDirectory<CadLabelingSetting>(_directory).SelectedTemplate;
        }

        /// <summary>A main pipe of 4 m along x and a riser of 3 m, each its own section, on the cold-water layer.</summary>
        private static BricsCadEditor DrawNetwork(out IDrawing drawing, out string main, out string riser)
        {
            Assert.NotEmpty(EntityAssemblies);
            var bricsCadDrawing = new BricsCadDrawing(Application.DocumentManager.Add("Network.dwg"), new Grundriss());
            drawing = bricsCadDrawing;
            drawing.Layers.CreateLayer("DEND_TW");
            main = DrawPipe(drawing, new Point3d(0, 0, 0), new Point3d(4, 0, 0));
            riser = DrawPipe(drawing, new Point3d(4, 0, 0), new Point3d(4, 3, 0));
            return new BricsCadEditor(bricsCadDrawing, _ => { });
        }

        private static string DrawPipe(IDrawing drawing, Point3d start, Point3d end)
        {
            var line = new CadLine(start, end) { LayerID = "DEND_TW" };
            new RohrsegmentEntity { Drawing = drawing }.Save(line);
            drawing.CadObjects.Add(line, true);
            return line.Handle;
        }

        private static CalculationResult Result(string main, int mainDn, string riser)
        {
            return CalculationResults.Result(
                new Section[] { CalculationResults.Section("S1", mainDn, 4, main), CalculationResults.Section("S2", 20, 3, riser) },
                new Flowpath[] { CalculationResults.Flowpath("FP1", "S1", "S2") },
                CalculationResults.Pipe(main, 4, mainDn), CalculationResults.Pipe(riser, 3, 20));
        }

        /// <summary>The provider as the labelling functions make it: the template's types and the hydraulic labelling options.</summary>
        private static ILabelingDataProvider Provider(CalculationResult result, ILabelingTemplate template) =>
            new CalculationResultDataProvider(result, template.GetLabelingSettings().Select(s => s.Id).ToArray(), new HydraulicLabelingParams());

        private static BeschriftungsEntity[] Labels(IDrawing drawing) =>
            drawing.GetEntityRepository().GetEntities<BeschriftungsEntity>().OrderBy(l => l.BeschriftungsText).ToArray();

        [Fact]
        public void LabellingADrawnNetworkAddsOneLabelPerPipeWithoutOverlapAndUpdateKeepsThemInPlace()
        {
            var editor = DrawNetwork(out var drawing, out var main, out var riser);
            var template = LoadTemplate();
            var engine = new BeschriftungsEngine();
            var progress = 0;
            engine.ProgressChanged += (s, e) => progress++;

            // As the label drawing function does: the trade's entities, the old labels removed, the drawing labelled.
            var entities = editor.GetEntitySelection(LabelingTradeId.TW, true, false);
            engine.RemoveLabeling(drawing, entities);
            Assert.True(engine.LabelDrawing(drawing, Provider(Result(main, 25, riser), template), entities, template, false));

            var labels = Labels(drawing);
            Assert.Equal(new[] { "DN20;v=1.25 m/s", "DN25;v=1.25 m/s" }, labels.Select(l => l.BeschriftungsText));
            Assert.Equal(new[] { riser, main }, labels.Select(l => l.BeschrifteteEntityHandle));
            Assert.True(progress > 0);
            var boxes = labels.Select(l => l.GetCadObject()).ToArray();
            Assert.All(boxes, b => Assert.Equal("DEND_TW_Beschriftung", b.LayerID));
            // The two labels do not overlap, and each stands beside its own pipe, within the search distance of 2.
            Assert.False(Overlap(boxes[0].GetBoundingBox(), boxes[1].GetBoundingBox()));
            Assert.True(boxes[1].CenterPoint.DistanceTo(new Point3d(2, 0, 0)) < 3);
            Assert.True(boxes[0].CenterPoint.DistanceTo(new Point3d(4, 1.5, 0)) < 3);
            // The riser's text stands upright, the main pipe's lies along it.
            Assert.Equal(90, Texts(boxes[0]).First().Rotation, 3);
            Assert.Equal(0, Texts(boxes[1]).First().Rotation, 3);

            // A new result with a larger main pipe: the labels are updated in place.
            var mainPosition = boxes[1].CenterPoint;
            Assert.True(engine.LabelDrawing(drawing, Provider(Result(main, 32, riser), template),
                editor.GetEntitySelection(LabelingTradeId.TW, true, false), template, true));
            labels = Labels(drawing);
            Assert.Equal(new[] { "DN20;v=1.25 m/s", "DN32;v=1.25 m/s" }, labels.Select(l => l.BeschriftungsText));
            Assert.True(labels[1].GetCadObject().CenterPoint.DistanceTo(mainPosition) < 1e-6);
        }

        [Fact]
        public void AutomaticOrientationLaysTheTextOfAPipeRisingGentlyToTheLeftAlongIt()
        {
            Assert.NotEmpty(EntityAssemblies);
            var bricsCadDrawing = new BricsCadDrawing(Application.DocumentManager.Add("Network.dwg"), new Grundriss());
            IDrawing drawing = bricsCadDrawing;
            drawing.Layers.CreateLayer("DEND_TW");
            // The main pipe runs at about 170 degrees to the x axis, the riser stands upright.
            var main = DrawPipe(drawing, new Point3d(4, 0, 0), new Point3d(0, 0.7, 0));
            var riser = DrawPipe(drawing, new Point3d(4, 0, 0), new Point3d(4, 3, 0));
            var editor = new BricsCadEditor(bricsCadDrawing, _ => { });
            var template = LoadTemplate();

            Assert.True(new BeschriftungsEngine().LabelDrawing(drawing, Provider(Result(main, 25, riser), template),
                editor.GetEntitySelection(LabelingTradeId.TW, true, false), template, false));

            var labels = Labels(drawing);
            Assert.Equal(new[] { riser, main }, labels.Select(l => l.BeschrifteteEntityHandle));
            // The nearly horizontal pipe's text lies horizontal, the riser's stands upright.
            Assert.Equal(90, Texts(labels[0].GetCadObject()).First().Rotation, 3);
            Assert.Equal(0, Texts(labels[1].GetCadObject()).First().Rotation, 3);
        }

        [Fact]
        public void AnEmptyResultLabelsNothingAndRemovingErasesTheLabelsOfTheGivenPipes()
        {
            var editor = DrawNetwork(out var drawing, out var main, out var riser);
            var template = LoadTemplate();
            var engine = new BeschriftungsEngine();
            var entities = editor.GetEntitySelection(LabelingTradeId.TW, true, false);

            // The result returned after a cancelled preparation has no flow paths: nothing is labelled.
            var empty = CalculationResults.Result(new Section[0], new Flowpath[0]);
            Assert.False(engine.LabelDrawing(drawing, Provider(empty, template), entities, template, false));
            Assert.Empty(Labels(drawing));

            Assert.True(engine.LabelDrawing(drawing, Provider(Result(main, 25, riser), template), entities, template, false));
            // Removing the labelling of the riser alone leaves the main pipe's label.
            engine.RemoveLabeling(drawing, drawing.GetEntityRepository().GetEntities(new[] { riser }));
            Assert.Equal(new[] { main }, Labels(drawing).Select(l => l.BeschrifteteEntityHandle));
        }

        [Fact]
        public void LabellingOneObjectLabelsItEvenWhenItsSettingSaysNever()
        {
            var editor = DrawNetwork(out var drawing, out var main, out var riser);
            var template = LoadTemplate();
            var result = Result(main, 25, riser);
            var pipe = (RohrsegmentEntity)drawing.GetEntityRepository().GetEntity(riser);
            pipe.Beschriftung.Beschriften = Beschriften.Niemals;
            pipe.UpdateDrawing();

            Assert.Equal(DrawingFunctionReturnValue.Success,
                new LabelObjectFunction(editor, result, template, Provider(result, template), riser).Execute());

            Assert.Equal(new[] { riser }, Labels(drawing).Select(l => l.BeschrifteteEntityHandle));
            // The pipe took the template's settings with the label.
            Assert.Equal("Nennweite;Fließgeschwindigkeit", ((RohrsegmentEntity)drawing.GetEntityRepository().GetEntity(riser)).Beschriftung.Settings.Merkmale);
            // Without a result the function refuses.
            Assert.Equal(DrawingFunctionReturnValue.Error, new LabelObjectFunction(editor, null, template, Provider(result, template), main).Execute());
        }

        [Fact]
        public void SectionSymbolsShowTheirSectionAndAnInvalidResultTurnsLabelsRedAndSymbolValuesToDashes()
        {
            var editor = DrawNetwork(out var drawing, out var main, out var riser);
            var document = ((BricsCadDrawing)drawing).Document;
            var template = LoadTemplate();
            // A section symbol of the main pipe's section: a block with attributes named as section values.
            var block = new CadBlock();
            block.Add(new CadAttribute("Teilstreckennummer", "", new Point3d(0, 0, 0)));
            block.Add(new CadAttribute("Nennweite", "", new Point3d(0, -0.3, 0)));
            var symbol = new CadBlockReference(block, new Point3d(2, 0.5, 0)) { LayerID = "DEND_TW" };
            drawing.CadObjects.Add(symbol, true);
            var result = CalculationResults.Result(
                new Section[] { CalculationResults.Section("S7", 25, 4, main, symbol.Handle), CalculationResults.Section("S8", 20, 3, riser) },
                new Flowpath[] { CalculationResults.Flowpath("FP1", "S7", "S8") },
                CalculationResults.Pipe(main, 4, 25), CalculationResults.Pipe(riser, 3, 20));

            // As the label drawing function does: labels, then the section symbols.
            new BeschriftungsEngine().LabelDrawing(drawing, Provider(result, template), editor.GetEntitySelection(LabelingTradeId.TW, true, false), template, false);
            new TeilstreckenSymbolLabelingService().LabelDrawing(drawing, result, LabelingTradeId.TW);
            Assert.Equal(new[] { "Teilstreckennummer=7", "Nennweite=25" }, Attributes(document, symbol.Handle));
            var positions = Labels(drawing).Select(l => l.GetCadObject().CenterPoint).ToArray();
            Assert.All(Labels(drawing), l => Assert.Equal(CadColors.ByLayer.ColorMapIndex, Texts(l.GetCadObject()).First().Format.Color.ColorMapIndex));

            // Through the labelling functions of the trade, as the panel does when the project is no longer calculated.
            var functions = new LabelingFunctions(editor, () => result, LabelingTradeId.TW, new HydraulicLabelingParams(), _directory, _directory, () => null);
            IDrawingFunction executed = null;
            functions.AfterDrawingFunctionExecuted += (s, f) => executed = f;
            Assert.Equal(DrawingFunctionReturnValue.Success, functions.LabelInvalidCalculationResult());
            Assert.IsType<LabelInvalidCalculationResultFunction>(executed);

            var labels = Labels(drawing);
            Assert.Equal(new[] { "DN20;v=1.25 m/s", "DN25;v=1.25 m/s" }, labels.Select(l => l.BeschriftungsText));
            Assert.Equal(positions, labels.Select(l => l.GetCadObject().CenterPoint));
            // Drawn in red, no longer in the layer's colour (the Teigha stand-in gives index colours no RGB value, so the
            // adapter reads red back as a black RGB colour).
            Assert.All(labels, l => Assert.All(Texts(l.GetCadObject()), t => Assert.NotEqual(CadColors.ByLayer.ColorMapIndex, t.Format.Color.ColorMapIndex)));
            Assert.Equal(new[] { "Teilstreckennummer=---", "Nennweite=---" }, Attributes(document, symbol.Handle));
        }

        [Fact]
        public void TheLabelEditorShowsThePipesFeaturesAndPreviewAndAnEditedLabelIsIndividual()
        {
            DrawNetwork(out var drawing, out var main, out var riser);
            var template = LoadTemplate();
            var result = Result(main, 25, riser);
            var pipe = (RohrsegmentEntity)drawing.GetEntityRepository().GetEntity(riser);
            var viewModel = new BeschriftungsEditorViewModel(new BeschriftungsSetting(), Provider(result, template), template);

            viewModel.SetzeZuBeschriftendeEntity(pipe);

            // The pipe has no setting of its own: the template's features, their texts one a line.
            Assert.Equal("DN20" + Environment.NewLine + "v=1.25 m/s", viewModel.PreviewText);
            var selected = viewModel.MerkmalEditorViewModel.SelectedItems.Cast<LabelingVariable>().Select(v => v.PropertyName).ToArray();
            Assert.Equal(new[] { "Nennweite", "Fließgeschwindigkeit" }, selected);

            // The pipe's length added: the feature list, a format proposal and the preview follow.
            var länge = viewModel.MerkmalEditorViewModel.NotSelectedItems.Cast<LabelingVariable>().Single(v => v.PropertyName == "Länge");
            viewModel.MerkmalEditorViewModel.LeftListBoxSelectedItems = new System.Collections.Generic.List<object> { länge };
            viewModel.MerkmalEditorViewModel.ItemRight();
            Assert.Equal("Nennweite;Fließgeschwindigkeit;Länge", viewModel.BeschriftungsSettings.Merkmale);
            Assert.Equal("DN{0};{1} m/s;{2} m", viewModel.MerkmalFormat);
            Assert.Equal(string.Join(Environment.NewLine, "DN20", "1.25 m/s", "3.00 m"), viewModel.PreviewText);

            // Confirmed as the dialog does: the setting is the pipe's own, not the template's.
            viewModel.CloseAction = () => { };
            viewModel.OkCommand.Execute(null);
            Assert.True(viewModel.DialogResult);
            Assert.True(viewModel.BeschriftungsSettings.IsIndividualLabel);
            Assert.Equal("Nennweite;Fließgeschwindigkeit", template.GetLabelingSetting(PipeType).Merkmale);

            // An object the result does not know cannot be labelled.
            var unknown = new RohrsegmentEntity { Drawing = drawing };
            Assert.Throws<Talrovel.Common.Exceptions.InvalidUserOperationException>(() =>
                new BeschriftungsEditorViewModel(new BeschriftungsSetting(), Provider(result, template), template).SetzeZuBeschriftendeEntity(unknown));
        }

        [Fact]
        public void TheLabelEditorOpensWithoutATemplateOnEmptySettings()
        {
            DrawNetwork(out var drawing, out var main, out var riser);
            var template = LoadTemplate();
            var pipe = (RohrsegmentEntity)drawing.GetEntityRepository().GetEntity(riser);
            var viewModel = new BeschriftungsEditorViewModel(new BeschriftungsSetting(), Provider(Result(main, 25, riser), template), null);

            viewModel.SetzeZuBeschriftendeEntity(pipe);

            // No template to take the features from: all of the pipe's features offered, none chosen, nothing to store.
            Assert.Contains(viewModel.MerkmalEditorViewModel.NotSelectedItems.Cast<LabelingVariable>(), v => v.PropertyName == "Länge");
            Assert.Empty(viewModel.MerkmalEditorViewModel.SelectedItems);
            Assert.False(viewModel.AreOptionsVisible);
        }

        /// <summary>The values of the symbol's attribute references, read from the stand-in's database.</summary>
        private static string[] Attributes(Document document, string handle)
        {
            var db = document.Database;
            using (var transaction = document.TransactionManager.StartTransaction())
            {
                var blockReference = (Teigha.DatabaseServices.BlockReference)db.GetObjectId(false, new Teigha.DatabaseServices.Handle(Convert.ToInt64(handle, 16)), 0)
                    .GetObject(Teigha.DatabaseServices.OpenMode.ForRead);
                var values = blockReference.AttributeCollection.Cast<Teigha.DatabaseServices.ObjectId>()
                    .Select(id => (Teigha.DatabaseServices.AttributeReference)transaction.GetObject(id, Teigha.DatabaseServices.OpenMode.ForRead))
                    .Select(a => a.Tag + "=" + a.TextString).ToArray();
                transaction.Commit();
                return values;
            }
        }

        private static CadText[] Texts(CadGraphicObject label) =>
            ((CadBlockReference)label).ReferencedBlock.GraphicObjects.OfType<CadText>().ToArray();

        private static bool Overlap(BoundingBox a, BoundingBox b) =>
            a.BottomLeft.X < b.TopRight.X && b.BottomLeft.X < a.TopRight.X && a.BottomLeft.Y < b.TopRight.Y && b.BottomLeft.Y < a.TopRight.Y;
    }
}
