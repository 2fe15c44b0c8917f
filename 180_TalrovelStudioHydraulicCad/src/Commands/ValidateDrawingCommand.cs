/*
 * Registered as "ValidateDrawing", this command runs asynchronously with a progress indicator.
 * Inside one logging block it checks the current trade's drawing in three steps: it flags network
 * entities that have no connections, optimizes the drawn pipe network, and runs the drawing
 * validation service. At the end it reports how many messages were added.
 */
using System;
using System.Linq;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.ExtensionMethods;
using Talrovel.Studio.Hydraulic.Cad.Services.DrawingValidation;
using Talrovel.Studio.Hydraulic.Shared.Layermodel;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("ValidateDrawing")]
    public class ValidateDrawingCommand : CadEntityCommand
    {
        private readonly GezeichnetesRohrnetzOptimierungsService _rohrnetzOptimierungsService;
        private readonly IZeichnungsValidierungsService _zeichnungsValidierungsService;
        private readonly IMessageCollection _messageCollection;
        private readonly FindRohrnetzEntitiesWithoutConnectionsValidationRule _findRohrnetzEntitiesWithoutConnectionsValidationRule;

        public override void ExecuteNonInteractive()
        {
            using (_messageCollection.CreateLoggingBlock("ValidateDrawingCommand"))
            {
                // The message count is taken before and after the steps, and the difference is
                // reported. For example, 12 before and 17 after gives "5 neue Meldungen".
                int messagesBeforeValidation = _messageCollection.Messages.Count();

                // The list is materialized once, so the rule checks a fixed snapshot taken before
                // the optimization.
                var allEntities = CadDocument.Drawing.GetAllEntitiesFromGewerk().ToList();
                _findRohrnetzEntitiesWithoutConnectionsValidationRule.ValidateEntities(allEntities);

                // Optimization runs before the drawing validation, so the validation sees the
                // optimized network. The command's ProgressIndicator is passed in to report
                // progress.
                _rohrnetzOptimierungsService.OptimizePipeNetwork(CadDocument.Drawing, GewerkLayerManager.Instance.Layers, ProgressIndicator);

                _zeichnungsValidierungsService.ValidateDrawing(CadDocument, GewerkLayerManager.Instance.GetGewerId());

                int messagesAfterValidation = _messageCollection.Messages.Count();

                TerminationMessage =
                    $"Prüfung beendet: {messagesAfterValidation - messagesBeforeValidation} neue Meldungen";
            }
        }

        public ValidateDrawingCommand(IZeichnungsValidierungsService zeichnungsValidierungsService,
            GezeichnetesRohrnetzOptimierungsService rohrnetzOptimierungsService,
            IMessageCollection messageCollection,
            FindRohrnetzEntitiesWithoutConnectionsValidationRule findRohrnetzEntitiesWithoutConnectionsValidationRule)
        {
            _zeichnungsValidierungsService = zeichnungsValidierungsService;
            _rohrnetzOptimierungsService = rohrnetzOptimierungsService;
            _messageCollection = messageCollection;
            _findRohrnetzEntitiesWithoutConnectionsValidationRule = findRohrnetzEntitiesWithoutConnectionsValidationRule;
            // These settings make the framework run the command asynchronously and show the
            // progress indicator that the optimization step uses.
            IsExecutedAsync = true;
            ShowProgressIndicator = true;
        }
    }
}
