/*
 * Finds the connections where navigation through a pipe network starts, grouped by medium. Each
 * public entry point sets two mode flags and then calls the abstract GetAnfangsAnschlüsse, which a
 * subclass implements by calling ErmittleAnfangsAnschlüsse with its media and start predicates.
 * For each medium, that method collects every compatible connection, then first resolves the
 * connections that match a start predicate and then, unless only start components are wanted,
 * resolves the remaining ones. Each candidate is traced back to its starting connection through
 * SucheAnfangsAnschlüsseVonAnschlussInBauteil, which the subclass decides, and NetworkNavigator
 * limits which neighbouring connections count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
    public abstract class AnschlussErmittlungsFilter : IAnschlussErmittlungsFilter
    {
        /// <summary>
        /// Supplies the medium filter for KannVonAnschlussZuAnderenHauptBauteilenNavigiertWerden
        /// and for stepping to a component's other connection.
        /// </summary>
        protected NetworkNavigator NetworkNavigator { get; set; }

        protected AnschlussErmittlungsFilter(NetworkNavigator networkNavigator)
        {
            NetworkNavigator = networkNavigator;
        }

        /// <summary>
        /// Includes components that do not link to another main component, and includes non-start
        /// components.
        /// </summary>
        public IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsseAuchFürUnverbundeneBauteile(IPipeNetwork netzwerk)
        {
            BesucheUnverbundeneEinbauteile = true;
            BesucheNurMitStartBauteilVerbundeneEinbauteile = false;
            return GetAnfangsAnschlüsse(netzwerk);
        }

        /// <summary>
        /// Returns only the groups found from start predicates, and only for connections that lead
        /// into another main component.
        /// </summary>
        public IEnumerable<MediumAnschlüsse> GetFließwegStartBauteilAnschlüsse(IPipeNetwork netzwerk)
        {
            BesucheUnverbundeneEinbauteile = false;
            BesucheNurMitStartBauteilVerbundeneEinbauteile = true;
            return GetAnfangsAnschlüsse(netzwerk);
        }

        /// <summary>
        /// Includes non-start components, but only connections that lead into another main
        /// component.
        /// </summary>
        public IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsseFürVerbundenenBauteile(IPipeNetwork netzwerk)
        {
            BesucheUnverbundeneEinbauteile = false;
            BesucheNurMitStartBauteilVerbundeneEinbauteile = false;
            return GetAnfangsAnschlüsse(netzwerk);
        }

        protected abstract IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk);

        protected IEnumerable<MediumAnschlüsse> ErmittleAnfangsAnschlüsse(IPipeNetwork netzwerk, Medium[] besuchbareMedien, Predicate<Anschluss>[] startAnschlussPredicates)
        {
            // Used only by the rule that skips connected Auto connections.
            var besuchbareMedienOhneAuto = besuchbareMedien.Except(new[] {Medium.Auto}).ToArray();
            // For each medium, the connections of all components that share it or are Auto. A
            // medium equal to default(Medium) collects only Auto connections.
            var mediumAnschlüsse = besuchbareMedien.Select(medium => new {medium, kompatibleAnschlüsse = netzwerk.Bauteile.SelectMany(bt => bt.Anschlüsse.Where(a => (medium != default(Medium) && a.IstGleichesMediumOderAuto(medium)) || a.Medium == Medium.Auto)).Distinct().ToArray()
                }).Select(a => new MediumAnschlüsse(a.medium, a.kompatibleAnschlüsse)).ToArray();
            // Applies every start predicate to each medium's connections and keeps only media that
            // yield at least one start connection.
            var anfangsAnschlüsse = mediumAnschlüsse.Select(mediumAnschlüsse => new {
                mediumAnschlüsse,
                mediumStartAnschlüsse = startAnschlussPredicates.SelectMany(p => ErmittleStartAnschlüsse(mediumAnschlüsse.Anschlüsse, p)).Distinct().ToArray()
            }).Select(a => new MediumAnschlüsse(a.mediumAnschlüsse.Medium, a.mediumStartAnschlüsse)).Where(ma => ma.Anschlüsse.Any()).ToList();
            if (BesucheNurMitStartBauteilVerbundeneEinbauteile) return anfangsAnschlüsse;

            // Everything already reported as a start is taken out both before and after the
            // search, so no non-start group contains a start connection.
            var startBauteilAnschlüsse = anfangsAnschlüsse.SelectMany(ma => ma.Anschlüsse).Distinct().ToArray();
            var nonStartBauteilAnfangsAnschlüsse = (from medAnschlüsse in mediumAnschlüsse
                                                    select new
                                                               {
                                                                   mediumAnschlüsse = medAnschlüsse,
                                                                   anschlüsseVonMedium = 
                                                                       ErmittleNonStartBauteilAnfangsAnschlüsse(medAnschlüsse.Anschlüsse.Except(startBauteilAnschlüsse).ToArray(), besuchbareMedienOhneAuto)
                                                               }
                                                        into a
                                                        select new MediumAnschlüsse(a.mediumAnschlüsse.Medium, a.anschlüsseVonMedium.Except(startBauteilAnschlüsse).ToArray()))
                                                        .Where(ma => ma.Anschlüsse.Any())
                                                        .ToArray();
            // Start groups stay ahead of the non-start groups in the result.
            anfangsAnschlüsse.AddRange(nonStartBauteilAnfangsAnschlüsse);
            return anfangsAnschlüsse;
        }

        /// <summary>
        /// Resolves each candidate to its starting connections, removes duplicates while keeping
        /// first-seen order, and then sorts the list with AnschlussComparer.
        /// </summary>
        private IEnumerable<Anschluss> ErmittleNonStartBauteilAnfangsAnschlüsse(IEnumerable<Anschluss> kompatibleAnschlüsse, Medium[] besuchbareMedienOhneAuto)
        {
            var anfangsAnschlüsse = new List<Anschluss>();
            foreach (Anschluss anschluss in kompatibleAnschlüsse)
            {
                // Skips a connected Auto connection whose every attached connection fits none of
                // the visitable non-Auto media. An unconnected Auto connection is never skipped by
                // this rule.
                if ((anschluss.Medium == Medium.Auto) && anschluss.IsConnected
                    && anschluss.AngeschlosseneAnschlüsse.All(a => besuchbareMedienOhneAuto.All(b => !a.IsMediumCompatible(b))))
                    continue;

                // Unless unlinked components are wanted, a connection counts only if it leads into
                // a different main component.
                if (BesucheUnverbundeneEinbauteile || KannVonAnschlussZuAnderenHauptBauteilenNavigiertWerden(anschluss))
                {
                    foreach (var a in SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss))
                    {
                        if (!(anfangsAnschlüsse.Contains(a)))
                        {
                            anfangsAnschlüsse.Add(a);
                        }
                    }
                }
            }
            anfangsAnschlüsse.Sort(new AnschlussComparer());
            return anfangsAnschlüsse;
        }

        /// <summary>
        /// Duplicates are not removed here. The caller applies Distinct across all predicates.
        /// </summary>
        private IEnumerable<Anschluss> ErmittleStartAnschlüsse(IEnumerable<Anschluss> kompatibleAnschlüsse, Predicate<Anschluss> istStartAnschlussPredicate)
        {
            var anfangsAnschlüsse = new List<Anschluss>();
            foreach (Anschluss anschluss in kompatibleAnschlüsse.Where(a => istStartAnschlussPredicate(a)).ToArray())
            {
                if (BesucheUnverbundeneEinbauteile || KannVonAnschlussZuAnderenHauptBauteilenNavigiertWerden(anschluss))
                {
                    Anschluss[] ermittelteAnschlüsse = SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss).ToArray();
                    anfangsAnschlüsse.AddRange(ermittelteAnschlüsse);
                }
            }
            return anfangsAnschlüsse;
        }

        /// <summary>
        /// The subclass chooses the search direction, typically by calling the two-argument
        /// overload.
        /// </summary>
        protected abstract IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss);

        /// <summary>
        /// With the flow, a supply-section connection is its own start; against the flow, a
        /// return-section connection is. This holds only when the navigator cannot step to the
        /// component's other connection. Every other case walks back through the main component.
        /// </summary>
        protected virtual IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss, bool sucheEntgegenFließrichtung)
        {
            if ((!sucheEntgegenFließrichtung && anschluss.Anschlusstyp == Anschlusstyp.VorlaufTeilstrecke)
                || (sucheEntgegenFließrichtung && anschluss.Anschlusstyp == Anschlusstyp.RücklaufTeilstrecke))
            {
                if (NetworkNavigator.TryNavigiereZuAnderenAnschlussVonEinbauteil(anschluss) == null)
                {
                    return new[] { anschluss };
                }
            }
            return anschluss.BestimmeAnfangsAnschlüsseVonHauptBauteil();
        }

        /// <summary>
        /// Set by the three public entry points before GetAnfangsAnschlüsse runs and read
        /// throughout the search, so they must be assigned first.
        /// </summary>
        protected bool BesucheNurMitStartBauteilVerbundeneEinbauteile { get; set; }
        protected bool BesucheUnverbundeneEinbauteile { get; set; }

        /// <summary>
        /// True if at least one connected connection of a visitable medium belongs to another main
        /// component. No such connection gives false. Both components are cast to RohrnetzBauteil.
        /// </summary>
        protected virtual bool KannVonAnschlussZuAnderenHauptBauteilenNavigiertWerden(Anschluss anschluss)
        {
            var andereAnschlüsse = NetworkNavigator.GetVerbundeneAnschlüsse(anschluss).ToArray();
            var hauptBauteil = ((RohrnetzBauteil) (anschluss.Einbauteil)).HauptBauteil;
            return
                andereAnschlüsse.Any(
                    a => ((RohrnetzBauteil) a.Einbauteil).HauptBauteil != hauptBauteil);
        }

        /// <summary>
        /// Puts connections with no attached components first. For the same type, a connection
        /// without another connection comes first. For different types, supply comes before return.
        /// Example: a return connection against a supply connection, both attached, gives 1, so the
        /// supply connection sorts ahead.
        /// </summary>
        private class AnschlussComparer : IComparer<Anschluss>
        {
            #region IComparer<Anschluss> Members

            public int Compare(Anschluss anschluss1, Anschluss anschluss2)
            {
                int anschluss1Count = anschluss1.AngeschlosseneEinbauteile.Count();
                int anschluss2Count = anschluss2.AngeschlosseneEinbauteile.Count();
                if (anschluss1Count == 0 && anschluss2Count > 0)
                {
                    return -1;
                }
                if (anschluss1Count > 0 && anschluss2Count == 0)
                {
                    return 1;
                }

                if (anschluss1.Anschlusstyp == anschluss2.Anschlusstyp)
                {
                    // Equal only if both have, or both lack, another connection on their
                    // component.
                    if ((anschluss1.TryGetAnderenAnschluss() != null) == (anschluss2.TryGetAnderenAnschluss() != null))
                    {
                        return 0;
                    }
                    if (anschluss1.TryGetAnderenAnschluss() == null)
                    {
                        return -1;
                    }
                    return 1;
                }

                if (anschluss2.Anschlusstyp == Anschlusstyp.RücklaufTeilstrecke)
                {
                    return -1;
                }

                if (anschluss1.Anschlusstyp == Anschlusstyp.VorlaufTeilstrecke)
                {
                    return -1;
                }

                return 1;
            }

            #endregion
        }

        /// <summary>
        /// The form the navigation filters call: each start predicate as its own argument.
        /// </summary>
        protected IEnumerable<MediumAnschlüsse> ErmittleAnfangsAnschlüsse(IPipeNetwork netzwerk, Medium[] besuchbareMedien, Predicate<Anschluss> startAnschlussPredicate, params Predicate<Anschluss>[] weitereStartAnschlussPredicates)
        {
            // Puts the first predicate ahead of the others, so its start connections lead after
            // Distinct.
            return ErmittleAnfangsAnschlüsse(netzwerk, besuchbareMedien, new[] { startAnschlussPredicate }.Concat(weitereStartAnschlussPredicates).ToArray());
        }
    }
}
