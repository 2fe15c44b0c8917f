/*
 * Runs the bend generation for the pipe-network entities that the user frames in the active
 * Gewerk. GetUserInput parses the active Gewerk id and collects that Gewerk's CAD layer ids. It
 * then runs the pipe-network optimisation on those layers and asks for a two-corner frame. It
 * stores the RohrnetzBaseEntity objects found inside the frame on those layers, and returns false
 * when there are none. ExecuteNonInteractive builds a BogenGenerierungsService and hands it the
 * stored entities, so it relies on GetUserInput having filled the field first.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.BogenGenerierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Shared.Gewerke;
using System;
using System.Linq;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.CreateBendsCommand
{
    [CommandRegistration("CreateBends")]
    public class CreateBendsCommand : CadEntityCommand
    {
        private readonly KreuzungsRohreErmittlungsRegel _kreuzungsRohreErmittlungsRegel;
        private readonly IComponentRepository _bauteilRepository;
        private readonly IGewerkController _gewerkController;
        private readonly GezeichnetesRohrnetzOptimierungsService _rohrnetzOptimierungsService;
        /// <summary>
        /// Filled only by GetUserInput and read by ExecuteNonInteractive; it stays null until
        /// GetUserInput has run.
        /// </summary>
        private RohrnetzBaseEntity[] _rohrnetzBaseEntities;

        public CreateBendsCommand(KreuzungsRohreErmittlungsRegel kreuzungsRohreErmittlungsRegel,
            IComponentRepository bauteilRepository, IGewerkController gewerkController,
            GezeichnetesRohrnetzOptimierungsService rohrnetzOptimierungsService)
        {
            _kreuzungsRohreErmittlungsRegel = kreuzungsRohreErmittlungsRegel;
            _bauteilRepository = bauteilRepository;
            _gewerkController = gewerkController;
            _rohrnetzOptimierungsService = rohrnetzOptimierungsService;
        }

        public override bool GetUserInput()
        {
            // OldId is parsed case-insensitively into GewerkId; Enum.Parse throws
            // ArgumentException when no member matches.
            var gewerkId = (GewerkId)Enum.Parse(typeof(GewerkId), _gewerkController.AktivesGewerk.OldId, true);
            var zuErfassendeLayerAktivesGewerk = GetZuErfassendeLayerAktivesGewerk(gewerkId).ToArray();
            // The optimisation runs before the frame is drawn, so the entities picked afterwards
            // are those left after optimising.
            _rohrnetzOptimierungsService.OptimizePipeNetwork(CadDocument, zuErfassendeLayerAktivesGewerk, null);

            var boundingBox = CadDocument.UserActions.StartFrameCreation(
                "Erste Ecke",
                "Zweite Ecke");

            // Only entities that are both inside the frame and on the active Gewerk's layers
            // count.
            var rohrnetzBaseEntities = CadDocument.GetEntityRepository().GetEntities(boundingBox, zuErfassendeLayerAktivesGewerk)
                .OfType<RohrnetzBaseEntity>().ToArray();
            _rohrnetzBaseEntities = rohrnetzBaseEntities;

            return _rohrnetzBaseEntities.Any();
        }

        public override void ExecuteNonInteractive()
        {
            // The Gewerk id is parsed again here rather than kept from GetUserInput.
            var gewerkId = (GewerkId)Enum.Parse(typeof(GewerkId), _gewerkController.AktivesGewerk.OldId, true);

            var bogenGenerierungsService = new BogenGenerierungsService(CadDocument, gewerkId, _bauteilRepository,
                _kreuzungsRohreErmittlungsRegel);
            bogenGenerierungsService.GeneriereBögen(_rohrnetzBaseEntities);
        }

        /// <summary>
        /// Maps each Gewerk-specific logical layer to its CadLayerID.
        /// </summary>
        private static string[] GetZuErfassendeLayerAktivesGewerk(GewerkId gewerkId)
        {
            return LogicalLayers.Instance
                .GetGewerkSpecificLayers(gewerkId, false).Select(l => l.CadLayerID).ToArray();
        }
    }
}
