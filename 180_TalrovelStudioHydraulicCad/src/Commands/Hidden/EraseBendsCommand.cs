/*
 * Replaces pipe bends in the current drawing. Execution builds a bend replacement service on the
 * active drawing and passes it the pipe-network entities held in the command's field. The
 * interactive entry point throws, so the command only does work through ExecuteNonInteractive.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.BogenGenerierung;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("EraseBends", Hidden = true)]
    public class EraseBendsCommand : CadEntityCommand
    {
        private readonly GezeichnetesRohrnetzOptimierungsService _rohrnetzOptimierungsService;
        /// <summary>
        /// Entities handed to the bend replacement service when the command executes.
        /// </summary>
        private RohrnetzBaseEntity[] _rohrnetzBaseEntities;

        public EraseBendsCommand(
            GezeichnetesRohrnetzOptimierungsService rohrnetzOptimierungsService)
        {
            _rohrnetzOptimierungsService = rohrnetzOptimierungsService;
        }

        public override bool GetUserInput()
        {
            throw new System.NotImplementedException("EraseBends muss noch ins Dpni?");
        }

        public override void ExecuteNonInteractive()
        {
            // A new service is created on each execution and bound to the drawing of the current
            // document.
            BogenErsetzungsService bogenErsetzung =
                new BogenErsetzungsService(CadDocument.Drawing);
            bogenErsetzung.ErsetzeBögen(_rohrnetzBaseEntities);
        }

        private IEnumerable<string> GetZuErfassendeLayerAktivesGewerk(GewerkId gewerkId)
        {
            // Maps each trade-specific logical layer of the given trade to its CAD layer ID. The
            // result is materialized as an array, so callers enumerate a fixed snapshot.
            return LogicalLayers.Instance.GetGewerkSpecificLayers(gewerkId)
                .Select(l => l.CadLayerID).ToArray();
        }
    }
}
