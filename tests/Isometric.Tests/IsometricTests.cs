/*
 * Checks the isometric pipeline step by step, then two of its settings. UpwIsoConverter projects a
 * pipe document into the drawing plane, an IsoTree built from the projected pipes is rescaled with
 * the lengths a Solver picks against a cost function, and the creation service turns a drawing
 * into a block of lines, texts and symbol references. The dialog's view model must carry its
 * options over when its system list is replaced, and a labelling setting must survive conversion
 * to the template form and back. Like IsometricJobTests, the class sits in the Bauteilbibliothek
 * collection because it rewrites the same temp library folder and the static default repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;
using Talrovel.Core.BauteilLibrary.Repositories;
using Bricscad.ApplicationServices;
using Talrovel.Api.Upw;
using Talrovel.Core.Beschriftung.Services.ExtensionMethods;
using Talrovel.Core.Beschriftung.UI;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Beschriftung;
using Talrovel.Core.Isometric;
using Talrovel.Core.Isometric.CadBlockGeneration;
using Talrovel.Core.Isometric.Model;
using Talrovel.Core.Isometric.Ui.ViewModels;
using Xunit;
using DrawingType = Talrovel.Core.CadApi.DrawingInfos.DrawingType;
using ComponentId = Talrovel.Core.BauteilLibrary.Model.ComponentId;

namespace Isometric.Tests
{
    /// <summary>The isometric drawing of the drainage pipework, its dialog's view model and the labelling editor's settings.</summary>
    [Collection("Bauteilbibliothek")]
    public class IsometricTests
    {
        /// <summary>
        /// Fixed drawing info for the block-creation test: a valid plan at scale 100 whose events
        /// take no handlers.
        /// </summary>
        private sealed class Isometrie : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        /// <summary>
        /// A two-connection pipe: index 0 is the start and index 1 the end, the order Delta relies
        /// on; connection ids are the pipe id with -1 and -2 appended.
        /// </summary>
        private static UpwComponent Pipe(string id, UpwPosition start, UpwPosition end) =>
            new UpwComponent(id, "PipeSegment", UpwMedium.None,
                new[] { new UpwConnection(id + "-1", start, 0), new UpwConnection(id + "-2", end, 0) }, null);

        /// <summary>
        /// Vector from a projected pipe's start to its end, used as the direction and length of its
        /// tree node.
        /// </summary>
        private static Vec3d Delta(UpwComponent pipe)
        {
            var s = pipe.Connections[0].Position;
            var e = pipe.Connections[1].Position;
            return new Vec3d(e.X - s.X, e.Y - s.Y, e.Z - s.Z);
        }

        [Fact]
        public void TwoConnectedPipesAreProjectedIsometricallyAndDrawnAtTheLengthsTheSolverChooses()
        {
            // A horizontal pipe of 2 m along x, then a riser of 3 m from its end.
            var plan = new UpwDocument(new[]
            {
                Pipe("A1", new UpwPosition(0, 0, 0), new UpwPosition(2, 0, 0)),
                Pipe("B2", new UpwPosition(2, 0, 0), new UpwPosition(2, 0, 3)),
            });

            // Here index 0 of the converted components is A1 and index 1 is B2, as the asserted
            // positions below show.
            var iso = UpwIsoConverter.ConvertToIso(plan, IsoViewingDirection.SouthEast);

            // x goes to the 30 degree axis down to the right, height straight up, and z is flattened.
            var a = iso.Components[0];
            var b = iso.Components[1];
            // 2 m along x becomes 2·cos 30° ≈ 1.732 across and 2·sin 30° = 1 down, hence X ≈ 1.732
            // and Y = −1.
            Assert.Equal(2 * Math.Cos(Math.PI / 6), a.Connections[1].Position.X, 6);
            Assert.Equal(-1, a.Connections[1].Position.Y, 6);
            // The joint stays shared: B2 starts exactly where A1 ends, compared without tolerance.
            Assert.Equal(a.Connections[1].Position.X, b.Connections[0].Position.X);
            Assert.Equal(a.Connections[1].Position.Y, b.Connections[0].Position.Y);
            // The 3 m riser starts at Y = −1 and goes straight up, so it ends at −1 + 3 = 2.
            Assert.Equal(2, b.Connections[1].Position.Y, 6);
            Assert.All(iso.Components.SelectMany(c => c.Connections), c => Assert.Equal(0, c.Position.Z));

            // Root node for A1 with B2 as its only child, mirroring the joint; each node keeps its
            // pipe's projected vector.
            var tree = new IsoTree(new IsoTreeNodeLine(new ComponentId("PIPESEGMENT"), a.Id, null, Delta(a)),
                new[] { new IsoTree(new IsoTreeNodeLine(new ComponentId("PIPESEGMENT"), b.Id, null, Delta(b)), Array.Empty<IsoTree>()) });

            // The weighting wants the horizontal pipe drawn 1 long and the riser 0.5 long.
            var choices = new ScalingFactorsChoice(new Dictionary<string, Choice>
            {
                { a.Id, new Choice(2.0, 1.0, 0.5) },
                { b.Id, new Choice(2.0, 1.0, 0.5) },
            });
            // Each pipe may take 2.0, 1.0 or 0.5; the cost is the distance from the wanted
            // lengths, 0 for A1 at 1.0 and B2 at 0.5, while for example 1.0 and 1.0 costs 0.5.
            var factors = new Solver().Solve(choices, sf =>
            {
                // The solver hands the candidate values as key-value pairs keyed by pipe id.
                var lengths = sf.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                return Math.Abs(lengths[a.Id] - 1) + Math.Abs(lengths[b.Id] - 0.5);
            });

            // GetComponents walks the scaled tree from the origin, root first, so scaled[0] is A1
            // and scaled[1] is B2.
            var scaled = tree.Scaled(factors).GetComponents(Vec3d.Zero).ToArray();
            // The chosen value becomes the drawn length itself: A1's projected length is √(1.732²
            // + 1²) = 2 and B2's is 3, yet they are drawn 1.0 and 0.5 long.
            Assert.Equal(new[] { 1.0, 0.5 }, scaled.Select(n => Math.Round(n.Delta.Length, 6)));
            // Directions stay: the riser still goes straight up in the drawing.
            Assert.Equal(0, scaled[1].Delta.X, 6);
            Assert.Equal(0.5, scaled[1].Delta.Y, 6);
        }

        [Fact]
        public void TheIsometricBlockOfTheCreationServiceIsBuiltFromLinesLabelsAndTexts()
        {
            // The roof drain's isometric symbol comes from the component library that the program loads at start.
            var library = Path.Combine(Path.GetTempPath(), "Isometric.Tests.BauteilLibrary");
            // Writes the roof drain's component into the library folder the job tests also use,
            // then makes that folder the default repository before the drawing opens.
            Directory.CreateDirectory(library);
            File.WriteAllText(Path.Combine(library, "Dachablauf.component"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"DACHABLAUF\" Name=\"Dachablauf\"><Symbol Visible=\"true\">" +
                "<Graphic Id=\"schema\"><Connection Id=\"1\" Name=\"Ablauf\" Type=\"Out\" X=\"0\" Y=\"0\" /></Graphic></Symbol></Component>");
            ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(library, "", CultureInfo.InvariantCulture);
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Isometrie.dwg"), new Isometrie());

            // The service is given only the drawing; the returned block is checked for a line at
            // the origin, a DN 150 text and the roof drain reference.
            var block = new IsometricCadBlockCreationService().CreateIsometricCadBlock(drawing);

            var objects = block.GraphicObjects.Cast<CadGraphicObject>().ToArray();
            Assert.Contains(objects, o => o is CadLine l && l.StartPoint == Teigha.Geometry.Point3d.Origin);
            Assert.Contains(objects, o => o is CadText t && t.Text == "DN 150");
            // The roof drain and the transition to the rainwater pipe are blocks of their own in the drawing, referenced from the isometry.
            Assert.NotNull(drawing.Blocks["$iso$DACHABLAUF"]);
            // A reference may hold the block object or only its name, so either is compared.
            Assert.Contains(objects.OfType<CadBlockReference>(), r => (r.ReferencedBlock?.Name ?? r.ReferencedBlockName) == "$iso$DACHABLAUF");
        }

        [Fact]
        public void TheIsometryDialogKeepsItsSettingsAndTheSelectedSystemWhenTheSystemsAreListedAgain()
        {
            var eins = new AbwasserSystemViewModel(1, "Abwassersystem 1");
            var zwei = new AbwasserSystemViewModel(2, "Abwassersystem 2");
            // Non-default options are set in the initializer, with the second system selected.
            var viewModel = new IsometryViewModel(new[] { eins, zwei })
            {
                IsoDirection = IsoViewingDirection.NorthWest,
                InsertTransitionBlock = true,
                SelectedAbwassersystem = zwei,
            };
            // One section-length limit is changed so that both its carry-over and its reset can be
            // seen.
            viewModel.SectionLengths.MaximumLengthSectionOver300Centimeters = 4;

            // The same two systems listed again: selection, direction, transition flag and section
            // lengths must all carry over.
            var again = viewModel.WithAbwasserSysteme(new List<AbwasserSystemViewModel> { eins, zwei });
            Assert.Same(zwei, again.SelectedAbwassersystem);
            Assert.Equal(IsoViewingDirection.NorthWest, again.IsoDirection);
            Assert.True(again.InsertTransitionBlock);
            Assert.Equal(4, again.SectionLengths.MaximumLengthSectionOver300Centimeters);

            // A system that is no longer listed gives way to the first one of the new list.
            var drei = new AbwasserSystemViewModel(3, "Abwassersystem 3");
            // The old selection, system 2, is not in the new list, so its first and only entry is
            // selected.
            Assert.Same(drei, viewModel.WithAbwasserSysteme(new List<AbwasserSystemViewModel> { drei }).SelectedAbwassersystem);

            // Resetting the original view model's lengths drops the changed value 4.
            viewModel.SectionLengths.SetDefaults();
            Assert.NotEqual(4, viewModel.SectionLengths.MaximumLengthSectionOver300Centimeters);
        }

        [Fact]
        public void ALabellingSettingIsStoredInTheTemplateAndReadBackUnchanged()
        {
            var setting = new BeschriftungsSetting
            {
                Merkmale = "DN;LAENGE",
                MerkmalFormat = "{0};{1} m",
                TextStyle = "Standard",
                Positionierung = BeschriftungsPosition.Links,
                UseLayerColor = true,
                ReferenceLine = false,
            };

            // The argument becomes the stored setting's Id.
            var stored = setting.AsLabelingSetting("Rohr");
            Assert.Equal("Rohr", stored.Id);

            // Converting back must give the same feature list, format, position and both flags.
            var back = stored.AsBeschriftungsSetting();
            Assert.Equal(setting.Merkmale, back.Merkmale);
            Assert.Equal(setting.MerkmalFormat, back.MerkmalFormat);
            Assert.Equal(BeschriftungsPosition.Links, back.Positionierung);
            Assert.True(back.UseLayerColor);
            Assert.False(back.ReferenceLine);
        }
    }
}
