/*
 * Extension that turns a GewerkId into the matching Trade; only Sanitaer, Rlt and Hzg have a
 * counterpart.
 */
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Studio.Dpni.Extensions
{
    internal static class GewerkIdExtensions
    {
        public static Trade? GewerkId2Trade(this GewerkId gewerkId)
        {
            switch (gewerkId)
            {
                case GewerkId.Sanitaer:
                    return Trade.Sanitaer;
                case GewerkId.Rlt:
                    return Trade.Rlt;
                case GewerkId.Hzg:
                    return Trade.Hzg;
                // Every other GewerkId value yields null, so callers must handle a missing Trade.
                default:
                    return null;
            }
        }
    }
}
