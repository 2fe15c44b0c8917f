/*
 * Builds all render paths for one room and one trade. Shafts are assigned first, and their
 * vertical and horizontal outlines are optionally collected depending on configuration. After that
 * the trade-specific modeler adds its pipe paths, and everything ends up in one RoomRenderPaths.
 */
using System.Collections.Generic;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared.Ergebnisse;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared.Services
{
    public class CntRoomConnectionService
    {
        private readonly CntShaftAssignmentService _cntShaftAssignmentService;
        private readonly GewerksLeitungsModeliererProvider _gewerksLeitungsModeliererProvider;
        /// <summary>
        /// This field is reset at the start of every GetConnectionPaths call and filled during it.
        /// Until the first call it is null.
        /// </summary>
        private List<CntPathPoint> _resultPathPoints;

        public CntRoomConnectionService(CntShaftAssignmentService cntShaftAssignmentService)
        {
            _cntShaftAssignmentService = cntShaftAssignmentService;
            _gewerksLeitungsModeliererProvider = new GewerksLeitungsModeliererProvider();
        }

        /// <summary>
        /// Null render paths are ignored. A non-null argument requires _resultPathPoints to be
        /// initialised, which only GetConnectionPaths does.
        /// </summary>
        protected void AddToResultRenderPaths(IRenderPaths renderPaths)
        {
            if (renderPaths == null)
            {
                return;
            }

            _resultPathPoints.AddRange(renderPaths.GetAllPaths());
        }


        /// <summary>
        /// The messages list is created here and passed to the modeler, which may append to it. The
        /// caller receives it through the out parameter.
        /// </summary>
        public IRenderPaths GetConnectionPaths(GewerkId gewerkId, CntRoom cntRoom,
            RbzConfig rbzConfig, out List<RbzMessage> messages)
        {
            messages = new List<RbzMessage>();
            var architekturAllgemein = rbzConfig.Architektur.Allgemein;
            _resultPathPoints = new List<CntPathPoint>();
            // AssignShafts must run before the shaft render calls below. It stores cntRoom's
            // shafts and the wall distance that those calls read.
            _cntShaftAssignmentService.AssignShafts(cntRoom, architekturAllgemein.MaxPipesDistance, architekturAllgemein.ShaftWallPipeDistance);
            // Render Schächte
            var verticalShaftsRenderPaths = _cntShaftAssignmentService.TryGetVerticalShaftsRenderPaths(cntRoom.RoomBoundingBox, cntRoom.CntVerticalShafts);
            // Shaft outlines are always computed but only added to the result when shafts are
            // enabled in the configuration.
            if (architekturAllgemein.EnableShafts)
            {
                AddToResultRenderPaths(verticalShaftsRenderPaths);
            }

            var horizontalShaftsRenderPaths = _cntShaftAssignmentService.TryGetHorizontalShaftsRenderPaths(cntRoom.RoomBoundingBox, cntRoom.CntHorizontalShafts);
            if (architekturAllgemein.EnableShafts)
            {
                AddToResultRenderPaths(horizontalShaftsRenderPaths);
            }

            var leitungsModelierer = _gewerksLeitungsModeliererProvider.GetLeitungsModelierer(gewerkId);
            // GetLeitungsModelierer uses Single, so a gewerkId without exactly one matching
            // modeler throws here.
            var renderPaths = leitungsModelierer.GetPipeRenderPaths(cntRoom, rbzConfig, messages);
            if (renderPaths != null)
            {
                AddToResultRenderPaths(renderPaths);
            }
            return new RoomRenderPaths(_resultPathPoints);
        }
    }
}
