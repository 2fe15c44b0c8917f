/*
 * Groups sections by the first component of type TRohrnetzBauteil they contain, mapping each such
 * component to the sections that include it, in input order.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Services.Extensions
{
    public static class TeilstreckenExtensions
    {
        public static IDictionary<TRohrnetzBauteil, TTeilstrecke[]> GetTeilstreckenVonBauteilTyp<TRohrnetzBauteil, TTeilstrecke>(this IEnumerable<TTeilstrecke> teilstrecken)
            where TRohrnetzBauteil : IRohrnetzBauteil where TTeilstrecke : Teilstrecke
        {
            var teilstreckenVonBauteilTyp = new Dictionary<TRohrnetzBauteil, TTeilstrecke[]>();

            foreach (var teilstrecke in teilstrecken)
            {
                // Only the first matching component of a section counts; sections without one are
                // skipped entirely.
                var teilstreckenBauteil = teilstrecke.Bauteile
                    .OfType<TRohrnetzBauteil>()
                    .FirstOrDefault();

                if (teilstreckenBauteil != null)
                {
                    // The array is rebuilt on each append, e.g. three sections a, b, c sharing one
                    // pump give [a], then [a,b], then [a,b,c].
                    if (!teilstreckenVonBauteilTyp.TryGetValue(teilstreckenBauteil, out TTeilstrecke[] value))
                        value = new[] { teilstrecke };
                    else
                        value = value.Concat(new[] { teilstrecke }).ToArray();

                    teilstreckenVonBauteilTyp[teilstreckenBauteil] = value;
                }
            }

            return teilstreckenVonBauteilTyp;
        }
    }
}
