/*
 * Extension that writes one CanHaveAdapters value onto every connection of a sequence in a single
 * pass; an empty sequence changes nothing, and a null one throws on enumeration.
 */
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Anschlüsse
{
    public static class AnschlüsseExtensions
    {
        public static void SetCanHaveAdapters(this IEnumerable<Anschluss> anschlüsse, bool canHaveAdapters)
        {
            foreach (var anschluss in anschlüsse)
            {
               anschluss.CanHaveAdapters = canHaveAdapters;
            }
        }
    }
}
