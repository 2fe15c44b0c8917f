/*
 * Implements IDpniClient by passing requests on to the CAD editor and DocumentContext of one
 * drawing. Box and pick selections return the chosen CAD handles as strings, and highlighting and
 * perspective changes go to the context. Parts-list printing and editing run as commands through a
 * CommandInterpreter resolved on each call. Before a trade's pipework is evaluated, the drawing is
 * validated and converted to an UpwDocument for that trade, which is handed to the trade's Dpni.
 * Floors are copied into the calculation document as planes, and heating surfaces are sent only
 * when the Dpni accepts them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.HeatingSurfaces;
using Talrovel.Api.Upw;
using Talrovel.Core.Calculation.Document.Persistence;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Calculation.Ui.ControlCenter.Context;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.Upw.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Dpni.Extensions;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Partslist.Commands;

namespace Talrovel.Studio.HaustechnikToolbar
{
    public class DpniClient : IDpniClient
    {
        private readonly ICadDocument _cadDocument;
        private readonly DocumentContext _documentContext;

        public DpniClient(DocumentContext documentContext)
        {
            _documentContext = documentContext;
            _cadDocument = documentContext.CadDocument;
        }

        public event EventHandler<PerspectiveType> PerspectiveChangedEvent;

        public string[] AreaSelectionStarted(string message1, string message2)
        {
            CadHandleCollection cadHandles = _documentContext.CadEditor.UserActions.StartCrossingBoxSelection(message1, message2);
            // The CAD selection is cleared as soon as the handles are read, so the picked entities
            // do not stay selected in the drawing.
            _cadDocument.ClearSelectedHandles();
            // A cancelled or empty box selection gives an empty array, never null.
            if (cadHandles == null || !cadHandles.Any())
                return Array.Empty<string>();

            return cadHandles.Select(ch => ch.ToString()).ToArray();
        }

        /// <summary>
        /// Returns false without giving the Dpni anything when validation does not succeed.
        /// Exceptions from PrepareDrawing pass straight to the caller.
        /// </summary>
        public bool BeforeEvaluatePipework(IDpniTradeItem dpniTradeItem)
        {
            _documentContext.CadEditor.SwitchToModelSpace();
            var gewerkId = dpniTradeItem.Trade.Trade2GewerkId();
            if (PrepareDrawing() == false)
                return false;

            UpwDocument dto = Drawing2UpwDocumentConverter.ToUpwDocument(_documentContext.Drawing, gewerkId);

            // Select is deferred, so each reader of Planes builds new Plane objects from the floor
            // list, taking each floor's name and height.
            IEnumerable<Plane> planes = (Drawing2UpwDocumentConverter.ToFloors(_documentContext.Drawing)).Select(f => new Plane(f.Name, f.Height));
            _documentContext.CalculationDocument.Planes = planes;

            dpniTradeItem.Dpni.SetNetwork(dto);

            // Heating surfaces are taken from the drawing and imported only for a Dpni that also
            // implements IHeatingSurfacesClient.
            if (dpniTradeItem.Dpni is IHeatingSurfacesClient heatingSurfacesClient)
            {
                heatingSurfaces heatingSurfaces = Drawing2HeatingSurfaces.ExtractHeatingSurfaces(_documentContext.Drawing);
                heatingSurfacesClient.ImportHeatingSurfacesData(heatingSurfaces);
            }

            return true;
        }

        public void ComponentsHighlighted(IReadOnlyDictionary<string, HighlightType> highlightedComponents)
        {
            _documentContext.HighlightComponents(highlightedComponents);
        }

        public void PerspectiveChanged(PerspectiveType perspectiveType)
        {
            // Subscribers hear about the change before the perspective controller activates it.
            PerspectiveChangedEvent?.Invoke(this, perspectiveType);
            _documentContext.PerspectiveController.ActivatePerspective(perspectiveType);
        }

        /// <summary>
        /// Always reports true, whatever the command does.
        /// </summary>
        public bool PrintMaterial()
        {
            CommandInterpreter commandInterpreter = ServiceLocator.Resolve<CommandInterpreter>();

            commandInterpreter.ExecuteCommand<PrintPartsListCommand>();
            return true;
        }

        public string[] SelectionStarted(string message)
        {
            PickBoxSelectionResult pickBoxResult = _documentContext.CadEditor.UserActions.StartPickBoxSelection(message);
            _cadDocument.ClearSelectedHandles();

            // Covers both a null result and a result without a handle. Otherwise exactly one
            // handle is returned.
            if (pickBoxResult?.SelectionHandle == null)
                return Array.Empty<string>();

            return new[] { pickBoxResult.SelectionHandle };
        }

        public bool ShowMaterialEditor()
        {
            CommandInterpreter commandInterpreter = ServiceLocator.Resolve<CommandInterpreter>();

            commandInterpreter.ExecuteCommand<EditPartsListCommand>();
            return true;
        }

        /// <summary>
        /// Runs pipework validation on the drawing and returns false if it does not finish with
        /// Success.
        /// </summary>
        private bool PrepareDrawing()
        {
            IDrawingFunctions drawingFunctions = _documentContext.DrawingFunctions;

            var validationFunction = new ValidatePipeworkFunction(drawingFunctions.Editor,
                                                                drawingFunctions.BuildingData,
                                                                drawingFunctions.MessageCollection,
                                                                drawingFunctions.Gewerk,
                                                                drawingFunctions.CadConfiguration);

            if (validationFunction.Execute() != DrawingFunctionReturnValue.Success)
            {
                return false;
            }

            var errors = drawingFunctions.MessageCollection.Where(m => m.Level >= Talrovel.Messages.Contracts.MessageLevel.Error).ToArray();
            // Errors of type NichtVerbundeneRohrnetzAnschluesseError are tolerated. For example,
            // two such errors give a count of 2, equal to the length, so preparation succeeds.
            // Adding one other error makes the count 2 less than 3, which throws.
            if (errors.Any() && errors.OfType<Talrovel.Core.EntityModel.Pipework.Errors.NichtVerbundeneRohrnetzAnschluesseError>().ToArray().Length < errors.Length)
            {
                // Only the text of the first error of another type reaches the exception message.
                throw new Exception(errors.First(e => !(e is Talrovel.Core.EntityModel.Pipework.Errors.NichtVerbundeneRohrnetzAnschluesseError)).Text);
            }

            return true;
        }
    }
}
