/*
 * Covers two paths. In the first, BricsCadLabelingFunctions wraps LabelingFunctions, and
 * LabelDrawing sends a command string to the document instead of labelling at once. In the second,
 * AccentuationController holds accentuation items keyed by entity handle string and changes how
 * those entities draw. Each entity is drawn into a fresh WorldDraw, and its SubEntityTraits show
 * the colour and line weight it was drawn with. The test steps through setting the items,
 * deactivating the trade, refreshing and removing them.
 */
using System;
using System.Collections.Generic;
using Bricscad.ApplicationServices;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Dpni.BricsCad.Controllers.Accentuation;
using Talrovel.Dpni.BricsCad.DrawingCommandSystem;
using Talrovel.Labeling.CalculationResultProvider;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.GraphicsInterface;
using Teigha.Runtime;
using Xunit;

namespace Dpni.Tests
{
    /// <summary>251's labelling functions, which hand each command to BricsCAD, and its accentuation of entities, on a drawing the BricsCAD stand-in opens.</summary>
    public class BricsCadLabelingAndAccentuationTests
    {
        private sealed class Massstab : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        [Fact]
        public void LabellingADrawingIsQueuedAsABricsCadCommandAndNotReportedAsDone()
        {
            var document = Application.DocumentManager.Add("Beschriftung.dwg");
            var editor = new BricsCadEditor(new BricsCadDrawing(document, new Massstab()), _ => { });
            // The dependencies are given as null or as delegates that return null, and the test
            // checks only the sent string and the result.
            var labeling = new BricsCadLabelingFunctions(
                new LabelingFunctions(editor, () => null, LabelingTradeId.TW, new HydraulicLabelingParams(), null, null, () => null), document);

            var result = labeling.LabelDrawing();

            // The string is the command name plus a trailing space, which ends the command-line
            // input as Enter would.
            Assert.Equal("LabelDrawing ", Assert.Single(document.SentStrings));
            // The command only runs later, so the call can't report success yet.
            Assert.NotEqual(DrawingFunctionReturnValue.Success, result);
        }

        [Fact]
        public void OnlyTheAccentuatedEntityIsRecolouredAndADeactivatedTradeComesBackOnRefresh()
        {
            var document = Application.DocumentManager.Add("Hervorhebung.dwg");
            var drawing = new BricsCadDrawing(document, new Massstab());
            var marked = new CadLine(new Point3d(0, 0, 0), new Point3d(1, 0, 0));
            var plain = new CadLine(new Point3d(0, 1, 0), new Point3d(1, 1, 0));
            drawing.CadObjects.Add(marked);
            drawing.CadObjects.Add(plain);
            // Turns a line's hex handle into the opened database entity.
            Entity Open(CadLine line) => (Entity)document.Database
                .GetObjectId(false, new Handle(Convert.ToInt64((string)line.Handle, 16)), 0).GetObject(OpenMode.ForRead);
            // Lets the entity draw itself into a new recorder so the traits set while drawing,
            // including those set by the accentuation, can be read.
            WorldDraw Draw(CadLine line) { var wd = new WorldDraw(); Open(line).WorldDraw(wd); return wd; }

            var controller = new AccentuationController();
            controller.SetAccentuationItems(new Dictionary<string, AccentuationItem>
            {
                [Open(marked).Handle.ToString()] = new AccentuationItem(System.Drawing.Color.FromArgb(128, 30, 144, 255), LineWeight.LineWeight050, 1)
            });

            var accentuated = Draw(marked);
            // Only the RGB parts are compared; the alpha isn't checked.
            Assert.Equal(new[] { 30, 144, 255 }, new int[] { accentuated.SubEntityTraits.TrueColor.Red, accentuated.SubEntityTraits.TrueColor.Green, accentuated.SubEntityTraits.TrueColor.Blue });
            Assert.Equal(LineWeight.LineWeight050, accentuated.SubEntityTraits.LineWeight);
            // An entity without an item keeps the default line weight.
            Assert.Equal(LineWeight.LineWeight000, Draw(plain).SubEntityTraits.LineWeight);

            controller.OnDeactivateTrade();
            Assert.Equal(LineWeight.LineWeight000, Draw(marked).SubEntityTraits.LineWeight);
            // Deactivating the trade turns overruling off globally, so the marked line draws
            // normally, but its item is kept.
            Assert.False(Overrule.Overruling);

            controller.RefreshAccentuationItems();
            // Refresh brings the kept item back without setting it again.
            Assert.Equal(LineWeight.LineWeight050, Draw(marked).SubEntityTraits.LineWeight);

            controller.RemoveAccentuationItems();
            controller.RefreshAccentuationItems();
            // After the items are removed, refresh has nothing to restore.
            Assert.Equal(LineWeight.LineWeight000, Draw(marked).SubEntityTraits.LineWeight);
        }
    }
}
