/*
 * Runs the pipework validation over a small drawing built on the spot and checks how it reports a
 * storey number used twice. Validate points the default component repository at an empty temp
 * folder and opens a drawing of the requested type. It creates the layers, places one storey
 * symbol per given number side by side and saves one sloped pipe segment. It then executes the
 * validation function and hands back both its result and the messages it collected. The test
 * inspects those messages by type and by id.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.Errors;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Messages.Services;
using Teigha.Geometry;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>Part 201's pipework validation (the optimisation with the drawing validation rules), as the calculation starts it.</summary>
    public class ValidatePipeworkTests
    {
        /// <summary>
        /// Drawing info whose type each call sets. Validity and scale stay fixed, so the change
        /// events keep no handlers.
        /// </summary>
        private sealed class Zeichnung : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; }
            public double DrawingScale { get; set; } = 1;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        private static (DrawingFunctionReturnValue, MessageCollection) Validate(DrawingType drawingType, params int[] floorNumbers)
        {
            var library = Path.Combine(Path.GetTempPath(), "PipeworkUi.Tests.Validate");
            Directory.CreateDirectory(library);
            // The repository is global state, so every later lookup in the run uses this empty
            // folder. CreateDirectory does nothing when the folder already exists, so reruns are
            // fine.
            ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(library, "", CultureInfo.InvariantCulture);
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Validate.dwg"), new Zeichnung { DrawingType = drawingType });
            // The storey entities' default layer and the layer the pipe line is set to are created
            // before anything is placed.
            drawing.Layers.CreateLayer(EtagenEntity.DefaultLayer);
            drawing.Layers.CreateLayer("DEND_TW");
            // One symbol per given number, at x = 20·i. The numbers (1, 1) give symbols at x = 0
            // and x = 20 that both carry storey number 1.
            for (var i = 0; i < floorNumbers.Length; i++)
                new EtagenSymbol(new EtagenEntity { FloorNr = floorNumbers[i], Hoehe = 3, Bezeichnung = "OG" }, new Point3d(20 * i, 0, 0), 10, 10)
                    .AddToDrawing(drawing);
            // One pipe rising inside the first storey frame.
            var line = new CadLine(new Point3d(1, 1, 0), new Point3d(4, 1, 0.5)) { LayerID = "DEND_TW" };
            // The segment entity writes its data onto the line before the line is added to the
            // drawing's objects.
            new RohrsegmentEntity { Drawing = drawing }.Save(line);
            drawing.CadObjects.Add(line, true);

            var messages = new MessageCollection();
            // Works on the TW trade with empty building data and a default CAD configuration.
            // Every message goes into the collection that Validate returns with the result.
            var function = new ValidatePipeworkFunction(new BricsCadEditor(drawing, _ => { }), new BuildingData(), messages, GewerkId.TW,
                                                        new CadConfiguration());
            return (function.Execute(), messages);
        }

        [Fact]
        public void AStoreyNumberGivenTwiceInAnExportFailsTheValidation()
        {
            // An export drawing with floors 1 and 1 yields two storey symbols sharing one number.
            var (result, messages) = Validate(DrawingType.ExportOfBuildingAndPipingModel, 1, 1);

            Assert.Equal(DrawingFunctionReturnValue.Error, result);
            // Expects two duplicate-number errors for the two symbols. The missing
            // unexpected-error message tells a rule failure apart from the validation itself
            // breaking down.
            Assert.Equal(2, messages.OfType<MehrfachVergebeneEtagenNummerError>().Count());
            Assert.DoesNotContain(messages, m => m.GetMessageId() == "DITA_UnexpectedValidationError");
        }
    }
}
