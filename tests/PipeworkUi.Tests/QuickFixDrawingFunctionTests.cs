using System;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.QuickFixes.CadApi.QuickFixes;
using Teigha.Geometry;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>The storey quick fix of part 213 running 201's level frame function on a drawing with two pipes.</summary>
    public class QuickFixDrawingFunctionTests
    {
        private sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        [Fact]
        public void TheStoreyQuickFixCreatesAStoreyFrameWhosePlacementTheUserCancelsAndCountsAsSolved()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("QuickFix.dwg"), new Grundriss());
            drawing.Layers.CreateLayer("DEND_TW");
            foreach (var (start, end) in new[] { (new Point3d(0, 0, 0), new Point3d(2, 0, 0)), (new Point3d(2, 0, 0), new Point3d(2, 3, 0)) })
            {
                var line = new CadLine(start, end) { LayerID = "DEND_TW" };
                new RohrsegmentEntity { Drawing = drawing }.Save(line);
                drawing.CadObjects.Add(line, true);
            }
            var editor = new BricsCadEditor(drawing, _ => { });
            var results = new System.Collections.Generic.List<DrawingFunctionReturnValue>();

            // The stand-in's point prompt is cancelled: the frame built for "Etage" is not placed.
            var quickFix = new AddEtageQuickFix(() =>
            {
                var result = new CreateLevelFrameFunction(editor).Execute();
                results.Add(result);
                return result;
            });
            quickFix.Execute(null);

            Assert.Equal(DrawingFunctionReturnValue.Cancel, Assert.Single(results));
            Assert.True(quickFix.HasProblemBeenSolved);
            Assert.Empty(drawing.GetEntityRepository().GetEntities<EtagenEntity>());
            Assert.Equal(2, drawing.GetEntityRepository().GetEntities<RohrsegmentEntity>(null, "DEND_TW").Count());
        }
    }
}
