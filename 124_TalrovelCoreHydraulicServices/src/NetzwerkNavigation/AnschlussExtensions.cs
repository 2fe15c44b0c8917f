/*
 * Extension methods that walk from a connection to the starting connections of its main component,
 * plus a medium compatibility test. BestimmeAnfangsAnschlüsse… follows the component's other
 * connection to its node and recurses into neighbours on the same main component.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
    public static class AnschlussExtensions
    {
        public static IEnumerable<Anschluss> BestimmeAnfangsAnschlüsseVonHauptBauteil(this Anschluss anschluss)
        {
            var angeschlossenerAnschluss = anschluss.TryGetAnderenAnschluss();
            // Stops at the connection itself when there is no other connection or its medium does
            // not fit.
            if (angeschlossenerAnschluss == null || !angeschlossenerAnschluss.IstGleichesMediumOderAuto(anschluss.Medium))
            {
                return new[] { anschluss };
            }

            // Entering a section-starting component at its return side, or a section-ending one at
            // its supply side, stops at the other connection. The && binds before ||.
            if (anschluss.Einbauteil is ITeilstreckenStartendesBauteil && anschluss.Anschlusstyp == Anschlusstyp.RücklaufTeilstrecke
                || (anschluss.Einbauteil is ITeilstreckenBeendendesBauteil && anschluss.Anschlusstyp == Anschlusstyp.VorlaufTeilstrecke))
            {
                return new[] { angeschlossenerAnschluss};
            }

            var startAnschlüsse = angeschlossenerAnschluss.GetAngeschlosseneAnschlüsseVomGleichenMediumOderAuto().ToArray();
            if (!startAnschlüsse.Any())
            {
                return new[] { angeschlossenerAnschluss };
            }
            var anschlüsse = new List<Anschluss>();
            // Follows only neighbours of the same main component. If none qualify, the result is
            // empty.
            var bauteil = ((RohrnetzBauteil)angeschlossenerAnschluss.Einbauteil).HauptBauteil;
            foreach (Anschluss a in startAnschlüsse)
            {
                if (((RohrnetzBauteil)a.Einbauteil).HauptBauteil == bauteil)
                {
                    IEnumerable<Anschluss> ermittelteAnschlüsse = BestimmeAnfangsAnschlüsseVonHauptBauteil(a);
                    anschlüsse.AddRange(ermittelteAnschlüsse);
                }
            }
            return anschlüsse.ToArray();
        }

        public static bool IstGleichesMediumOderAuto(this Anschluss anschluss, Medium otherMedium)
        {
            if (anschluss.Medium == otherMedium) return true;
            // Example: Auto paired with any medium gives true, while two different non-Auto media
            // give false.
            return anschluss.Medium == Medium.Auto || otherMedium == Medium.Auto;
        }

        private static IEnumerable<Anschluss> GetAngeschlosseneAnschlüsseVomGleichenMediumOderAuto(this Anschluss anschluss)
        {
            // A connection without a node has no neighbours.
            if (anschluss.Node != null)
            {
                var res =
                    anschluss.Node.Anschlüsse.Except(new[] {anschluss}).Where(
                        a => a.IstGleichesMediumOderAuto(anschluss.Medium)).ToArray();
                return res;
            }

            return Enumerable.Empty<Anschluss>();
        }
    }
}
