/*
 * Base for trade-specific pipe modelers. Each subclass reports its GewerkId and builds the pipe
 * render paths for a room, and it can collect partial results into PathPoints through
 * AddToResultPathPoints.
 */
using System.Collections.Generic;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared.Ergebnisse;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared.Services
{
    public abstract class LeitungsModelierer
    {
        /// <summary>
        /// This base class never assigns PathPoints. A subclass must set it before calling
        /// AddToResultPathPoints, or the AddRange call fails.
        /// </summary>
        protected List<CntPathPoint> PathPoints;
        public abstract GewerkId GewerkId { get; }
        public abstract IRenderPaths GetPipeRenderPaths(CntRoom cntRoom, RbzConfig rbzConfig, List<RbzMessage> messages);

        protected void AddToResultPathPoints(IRenderPaths renderPaths)
        {
            if (renderPaths == null)
            {
                return;
            }

            PathPoints.AddRange(renderPaths.GetAllPaths());
        }
    }
}
