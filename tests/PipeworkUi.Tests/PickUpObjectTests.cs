/*
 * Places a washbasin component in a new BricsCAD document and checks two ways a placed symbol is
 * reused. The first is PickUpObject on DrawingFunctions, which keeps inserting copies while a
 * mocked user-actions object reports clicks. The second is ExchangeComponentsService run without
 * interaction. DrawBasin writes the component file, sets it as the static default repository,
 * builds the block reference through BauteilLibrary and saves its entity before adding it; it
 * returns the drawing and component through out parameters. Both tests compare the entities'
 * symbol ids and positions afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Bricscad.ApplicationServices;
using Moq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Services.Components;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Teigha.Geometry;
using Xunit;
using Keys = System.Windows.Forms.Keys;

namespace PipeworkUi.Tests
{
    /// <summary>Part 201's PickUpObject (DrawingFunctions.PickUpObject): the picked component's symbol is placed again where the user clicks;
    /// and 166's exchange of a placed symbol, which the insertion starts with the Down key.</summary>
    public class PickUpObjectTests
    {
        /// <summary>
        /// Plan drawing info at scale 1 whose events ignore any subscriber.
        /// </summary>
        private sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 1;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        private static CadBlockReference DrawBasin(string name, out BricsCadDrawing drawing, out IComponent component)
        {
            var library = Path.Combine(Path.GetTempPath(), "PipeworkUi.Tests.PickUp");
            Directory.CreateDirectory(library);
            // The component has one connection, PWC on layer kw at X = 0.2. The tests check only
            // symbol id and position.
            File.WriteAllText(Path.Combine(library, "Waschtisch.component"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"WT\" Name=\"Waschtisch\"><Symbol Visible=\"true\">" +
                "<Graphic Id=\"plan\"><Connection Id=\"1\" Name=\"PWC\" Type=\"In\" X=\"0.2\" Y=\"0\"><Layers><Layer>kw</Layer></Layers></Connection></Graphic></Symbol></Component>");
            ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(library, "", CultureInfo.InvariantCulture);
            drawing = new BricsCadDrawing(Application.DocumentManager.Add(name), new Grundriss());
            component = ComponentRepository.DefaultInstance.GetComponent(new ComponentId("WT"));
            var basin = BauteilLibrary.Instance.GetCadBlockReference(GewerkId.TW, null, component, drawing);
            // The original basin sits at (3,0,0), and both tests expect it there afterwards.
            basin.Position = new Point3d(3, 0, 0);
            // Because the entity is saved before the object is added, the drawing receives the
            // basin with its data already attached.
            BauteilLibrary.Instance.CreateEntity(component, drawing, DrawingType.plan).Save(basin);
            drawing.CadObjects.Add(basin, true);
            return basin;
        }

        [Fact]
        public void ThePickedBasinIsPlacedAgainUntilTheUserPressesEscape()
        {
            var basin = DrawBasin("PickUp.dwg", out var drawing, out var component);

            var userActions = new Mock<ICadUserActions>();
            // The queue holds one click at (7,0,0), then null for the user pressing Escape. A
            // third call would make Dequeue throw on the empty queue.
            var clicks = new Queue<Point3d?>(new Point3d?[] { new Point3d(7, 0, 0), null });
            // This setup matches only the argument values given here: step 45, no forced insert,
            // no direction and no layers. A call with other values gets Moq's default result
            // instead of this callback.
            userActions.Setup(u => u.InsertBlockReferenceAutoAlign(It.IsAny<string>(), It.IsAny<CadBlockReference>(), 45, false, null, null, false))
                       .Returns((string prompt, CadBlockReference block, double step, bool insert, Vector3d? direction, IEnumerable<string> layers, bool current) =>
                       {
                           var click = clicks.Dequeue();
                           if (click == null)
                               return new InsertBlockReferenceResult(false, 0, Keys.Escape, false);
                           // The passed block reference is set to the click position, as an
                           // interactive insertion would do.
                           block.Position = click.Value;
                           return new InsertBlockReferenceResult(true, 0, Keys.Return, false);
                       });
            var editor = new Mock<ICadEditor>();
            editor.SetupGet(e => e.Drawing).Returns(drawing);
            editor.SetupGet(e => e.UserActions).Returns(userActions.Object);
            editor.Setup(e => e.GetUcs()).Returns(Matrix3d.Identity);
            var functions = new DrawingFunctions { Editor = editor.Object, Gewerk = GewerkId.TW };

            // Escape ends the repeated placement, so the whole function returns Cancel even though
            // one copy was placed.
            Assert.Equal(DrawingFunctionReturnValue.Cancel, functions.PickUpObject(basin.Handle.ToString(), false));

            // The original stays at 3 and the copy sits at 7, so the copy is kept despite the
            // Cancel result.
            Assert.Equal(new[] { "WT@(3,0,0)", "WT@(7,0,0)" },
                         drawing.GetEntityRepository().GetEntities().Select(e => $"{e.SymbolId}@{((CadBlockReference)e.GetCadObject()).Position}").OrderBy(t => t));
        }

        [Fact]
        public void AnExchangeOntoALayerTheLayerModelDoesNotKnowKeepsTheOldSymbol()
        {
            var basin = DrawBasin("Exchange.dwg", out var drawing, out var component);
            var editor = new Mock<ICadEditor>();
            editor.SetupGet(e => e.Drawing).Returns(drawing);
            var old = (RohrnetzEntity)drawing.GetEntityRepository().GetEntity(basin.Handle);

            // KEIN_LAYER is never created in this drawing. The single entity to replace is the
            // basin itself, with its rotation left at the default.
            new ExchangeComponentsService().ExecuteNonInteractive(editor.Object, GewerkId.TW, component, "KEIN_LAYER",
                new[] { new RohrnetzEntityAndRotation { RohrnetzEntityToReplace = old } }, false, 0);

            // Only the original basin remains, at its original position: no replacement was added
            // and the old symbol was not removed.
            Assert.Equal(new[] { "WT@(3,0,0)" }, drawing.GetEntityRepository().GetEntities().Select(e => $"{e.SymbolId}@{((CadBlockReference)e.GetCadObject()).Position}"));
        }
    }
}
