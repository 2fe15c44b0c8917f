/*
 * Gives an insulation norm identifier's string id, which is simply its ToString result.
 */
using Talrovel.Common.BuildingServices.Contracts;
using JetBrains.Annotations;

namespace Talrovel.Core.Hydraulic.Model.Extensions
{
    [PublicAPI]
    public static class DämmNormIdExtensions
    {
        public static string GetId(this DämmNormId dämmNormId)
        {
            return dämmNormId.ToString();
        }
    }
}
