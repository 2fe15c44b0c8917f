/*
 * Tests the drawing validation service, which the factory builds from a drawing, building data and
 * a message collection, and which adds its findings to that collection. Both passes, before and
 * after the optimisation, write into the same collection, so messages from the first pass are
 * still there when the second pass runs. In a plan drawing the pipes are checked against the z = 0
 * plane. In an export of the building and piping model they are checked against the storey frames
 * instead. The drawings are built with the helpers of PipeworkTests and StoreyTests.
 */
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.DrawingValidation;
using Talrovel.Core.EntityModel.Pipework.Errors;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Messages.Services;
using Teigha.Geometry;
using Xunit;

namespace EntityModel.Tests
{
    /// <summary>The drawing validation of the pipework optimisation, run on a drawing of the BricsCAD stand-in.</summary>
    public class DrawingValidationTests
    {
        [Fact]
        public void APipeOffTheFlatPlaneIsReportedBeforeAndAStrayLineOnAPipeLayerAfterTheOptimisation()
        {
            var drawing = PipeworkTests.OpenDrawing("DEND_TW");
            // The first pipe lies at z 0, and this second one ends at z 0.5, so exactly one handle
            // is expected in the z error.
            PipeworkTests.DrawPipe(drawing, "DEND_TW", new Point3d(0, 0, 0), new Point3d(2, 0, 0));
            PipeworkTests.DrawPipe(drawing, "DEND_TW", new Point3d(2, 0, 0), new Point3d(2, 3, 0.5));
            // Unlike DrawPipe, this line gets no pipe entity saved on it, which makes it an
            // unknown object on a pipe layer.
            var strayLine = new CadLine(new Point3d(5, 5, 0), new Point3d(6, 5, 0)) { LayerID = "DEND_TW" };
            drawing.CadObjects.Add(strayLine, true);
            // The callback discards whatever the editor passes to it.
            var editor = new BricsCadEditor((BricsCadDrawing)drawing, _ => { });
            var messages = new MessageCollection();

            var service = DrawingValidationServiceFactory.CreateDrawingValidationService(drawing, new BuildingData(), messages);
            service.RunPreOptimizationValidationRules(editor, GewerkId.TW);

            // Assert.Single also proves that the stray line raises nothing before the
            // optimisation.
            var zFehler = Assert.IsType<ZUngleich0RohrsegmentsError>(Assert.Single(messages));
            Assert.StartsWith("Bei Leitungen wurden z-Koordinaten ungleich 0", zFehler.Text);
            Assert.Single(zFehler.GetHandles());

            service.RunPostOptimizationValidationRules(editor, GewerkId.TW);

            // The message is picked by its id because the z error from the first pass is still in
            // the collection.
            var unbekannt = Assert.Single(messages, m => m.GetMessageId() == "MSG_UnbekanntesObjektAufTalrovelLayer");
            // The handles come from the exception that the Message wraps, read through
            // IHasCadHandles.
            Assert.Equal(new[] { strayLine.Handle.ToString() }, ((IHasCadHandles)((Message)unbekannt).Exception).GetHandles());
            // The count of 2 is the z error plus the unknown object, so the second pass adds
            // nothing else.
            Assert.Equal(2, messages.Count());
        }

        [Fact]
        public void AnExportChecksTheStoreysInsteadOfTheFlatPlane()
        {
            var drawing = StoreyTests.DrawTwoStoreys();
            // Changing the drawing type switches the first pass from the z check to the storey
            // checks.
            drawing.DrawingInfo.DrawingType = DrawingType.ExportOfBuildingAndPipingModel;
            // A third frame at x 40 repeats number 1, giving the numbers 0, 1, 1.
            StoreyTests.DrawStorey(drawing, 1, 3.2, new Point3d(40, 0, 0));
            // DrawTwoStoreys creates only the storey layer, so the pipe layer is added here.
            drawing.Layers.CreateLayer("DEND_TW");
            PipeworkTests.DrawPipe(drawing, "DEND_TW", new Point3d(1, 1, 0.5), new Point3d(4, 1, 0.5));
            // The frames are 10 by 10 from x 0, 20 and 40, so x 100 lies beside every one of them.
            PipeworkTests.DrawPipe(drawing, "DEND_TW", new Point3d(100, 1, 0), new Point3d(104, 1, 0));
            var messages = new MessageCollection();

            DrawingValidationServiceFactory.CreateDrawingValidationService(drawing, new BuildingData(), messages)
                .RunPreOptimizationValidationRules(new BricsCadEditor((BricsCadDrawing)drawing, _ => { }), GewerkId.TW);

            // The pipe above the plane is no fault here; the pipe beside all frames, the storey number 1 given twice
            // (also breaking the sequence 0, 1, 1) and the two storeys without reference point are.
            Assert.Empty(messages.OfType<ZUngleich0RohrsegmentsError>());
            // The single handle in this error is the pipe at x 100.
            Assert.Single(Assert.Single(messages.OfType<EntityEtagenError>()).GetHandles());
            Assert.Equal(2, messages.OfType<MehrfachVergebeneEtagenNummerError>().Count());
            Assert.Single(messages.OfType<NichtFortlaufendeNummerierungError>());
            Assert.Equal(2, messages.OfType<ReferencePointError>().Count());
        }
    }
}
