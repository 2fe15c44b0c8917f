using System;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Teigha.Geometry;
using Xunit;

namespace Labeling.Tests
{
    /// <summary>The label functions of part 032 on two pipes and their label, drawn with the BricsCAD stand-in.</summary>
    public class LabelDrawingFunctionTests
    {
        private sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        /// <summary>Loaded before the first drawing opens, so that the repository's one scan registers pipes and labels.</summary>
        private static readonly System.Reflection.Assembly[] EntityAssemblies =
            { typeof(RohrsegmentEntity).Assembly, typeof(BeschriftungsEntity).Assembly };

        private static BricsCadEditor DrawTwoPipesAndALabel(out IDrawing drawing, out string[] pipes, out string label)
        {
            var bricsCadDrawing = new BricsCadDrawing(Application.DocumentManager.Add("Labels.dwg"), new Grundriss());
            drawing = bricsCadDrawing;
            drawing.Layers.CreateLayer("DEND_TW");
            drawing.Layers.CreateLayer("Beschriftung");
            pipes = new[] { DrawPipe(drawing, new Point3d(0, 0, 0), new Point3d(2, 0, 0)), DrawPipe(drawing, new Point3d(2, 0, 0), new Point3d(2, 3, 0)) };
            var text = new CadLine(new Point3d(1, 0.2, 0), new Point3d(1.5, 0.2, 0)) { LayerID = "Beschriftung" };
            new BeschriftungsEntity { Drawing = drawing, BeschrifteteEntityHandle = pipes[0], BeschriftungsText = "DN 20" }.Save(text);
            drawing.CadObjects.Add(text, true);
            label = text.Handle;
            return new BricsCadEditor(bricsCadDrawing, _ => { });
        }

        private static string DrawPipe(IDrawing drawing, Point3d start, Point3d end)
        {
            var line = new CadLine(start, end) { LayerID = "DEND_TW" };
            new RohrsegmentEntity { Drawing = drawing }.Save(line);
            drawing.CadObjects.Add(line, true);
            return line.Handle;
        }

        [Fact]
        public void DeletingLabelsErasesTheSelectedLabelAndLeavesThePipes()
        {
            Assert.NotEmpty(EntityAssemblies);
            var editor = DrawTwoPipesAndALabel(out var drawing, out var pipes, out var label);
            Assert.Single(drawing.GetEntityRepository().GetEntities<BeschriftungsEntity>());

            // Nothing selected and the pick cancelled: nothing is erased, and the function still ends as done.
            Assert.Equal(DrawingFunctionReturnValue.Success, new DeleteLabelFunction(editor).Execute());
            Assert.Single(drawing.GetEntityRepository().GetEntities<BeschriftungsEntity>());

            editor.SetSelectedHandles(new[] { new CadHandle(label) });
            Assert.Equal(DrawingFunctionReturnValue.Success, new DeleteLabelFunction(editor).Execute());

            Assert.Empty(drawing.GetEntityRepository().GetEntities<BeschriftungsEntity>());
            Assert.Throws<Talrovel.Core.CadApi.Exceptions.InvalidCadHandleException>(() => drawing.CadObjects.GetCadObject(label));
            Assert.Equal(2, drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW").Count());
            Assert.Empty(editor.GetSelectedHandles());
        }

        [Fact]
        public void MovingLabelsWithoutAPickIsCancelledAndMovesNothing()
        {
            var editor = DrawTwoPipesAndALabel(out var drawing, out _, out var label);

            Assert.Equal(DrawingFunctionReturnValue.Cancel, new MoveLabelFunction(editor).Execute());
            Assert.Equal(new Point3d(1, 0.2, 0), ((CadLine)drawing.CadObjects.GetCadObject(label)).StartPoint);
        }
    }
}
