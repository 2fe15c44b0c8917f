/*
 * Builds wastewater systems from flow paths. Flow paths that end in the same segment form one
 * system, with its paths ordered by medium and then by length. Each Druckentwässerung system is
 * linked to the system that owns the single segment leaving its end segment, which sets Nachfolger
 * and Vorgänger. The systems are then ordered and numbered from one. The links must be set before
 * sorting, because the sorting reads Vorgänger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten
{
    internal class AbwassersystemErzeugungsRegel
    {
        /// <summary>
        /// Sets the order of media inside a system. Flow paths whose medium is not listed here are
        /// left out of the result.
        /// </summary>
        private static readonly Medium[] MediumSortierReihenfolge = {
            Medium.Schmutzwasser, Medium.Abwasser, Medium.Regenwasser, Medium.Luft, Medium.Mischwasser, Medium.NotEntwässerung,
            Medium.Fett, Medium.DruckentwässerungHebeanlage, Medium.Ölhaltigesschmutzwasser, Medium.StandardGewerk
        };

        public IEnumerable<Abwassersystem> ErzeugeAbwassersysteme(IEnumerable<AbwassersystemFließweg> fließwege)
        {
            // The grouping key is the last segment in flow direction. Last throws if a flow path
            // has no segments.
            var fliessewegeGruppen = fließwege.GroupBy(fw => fw.TeilstreckenInFließrichtung.Last());
            var systemeListe = new List<Abwassersystem>();
            foreach (var gruppe in fliessewegeGruppen)
            {
                var endTeilstrecke = gruppe.Key;
                // The cast restores the concrete flow path type after sorting on the interface.
                var system = new Abwassersystem(SortiereFließwegeNachMediumUndLänge(gruppe).Cast<AbwassersystemFließweg>());
                systemeListe.Add(system);
            }

            SetzeNachfolgerUndVorgängerSysteme(systemeListe.ToArray());
            var systeme = SortiereAbwassersysteme(systemeListe).ToArray();

            // Numbers follow the sorted order, so three systems get 1, 2 and 3.
            var nummer = 0;
            foreach (var system in systeme)
            {
                nummer++;
                system.Nummer = nummer;
            }
            return systeme;
        }

        private void SetzeNachfolgerUndVorgängerSysteme(Abwassersystem[] systeme)
        {
            ////Ermitteln der zugehörigen System zu den Teilstrecken um die Nachfolger und Vorgängersysteme zu setzien
            var systemByTeilstrecken = new Dictionary<Teilstrecke, Abwassersystem>();
            foreach (var system in systeme)
            {
                foreach (AbwasserTeilstrecke teilstrecke in system.Teilstrecken)
                {
                    // If a segment appears in several systems, the system handled last wins.
                    systemByTeilstrecken[teilstrecke] = system;
                }
            }

            var vorgängerByNachfolger = systeme.ToDictionary(s => s, s => new List<Abwassersystem>());

            // Only Druckentwässerung systems get a successor. SingleOrDefault gives null when the
            // end segment has no outgoing segment, and throws when it has more than one.
            foreach (var system in systeme.Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Druckentwässerung))
            {
                var nachfolgerTeilstrecke = system.GemeinsameEndTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken.SingleOrDefault();
                if (nachfolgerTeilstrecke != null)
                {
                    // When the outgoing segment belongs to no system, Nachfolger stays unset.
                    if (systemByTeilstrecken.ContainsKey(nachfolgerTeilstrecke))
                    {
                        var nachfolger = systemByTeilstrecken[nachfolgerTeilstrecke];
                        system.Nachfolger = nachfolger;
                        if (!vorgängerByNachfolger[nachfolger].Contains(system))
                            vorgängerByNachfolger[nachfolger].Add(system);
                    }
                }
            }

            foreach (var system in systeme)
            {
                // Every system gets an array, which is empty when no system links to it.
                system.Vorgänger = vorgängerByNachfolger[system].ToArray();
            }
        }

        private IEnumerable<Abwassersystem> SortiereAbwassersysteme(List<Abwassersystem> systeme)
        {
            var systemeListe = new List<Abwassersystem>();
            foreach (var system in systeme.Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Freispiegel))
            {
                systemeListe.Add(system);
                // Predecessors are placed right after the Freispiegel system they feed. Systems of
                // types other than the three handled here are not returned.
                systemeListe.AddRange(system.Vorgänger.Cast<Abwassersystem>());
            }
            foreach (var system in systeme.Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Druckentwässerung))
            {
                // The Contains check skips Druckentwässerung systems already added as
                // predecessors, so none appears twice.
                if (!systemeListe.Contains(system))
                    systemeListe.Add(system);
            }
            foreach (var system in systeme.Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Vakuum))
            {
                if (!systemeListe.Contains(system))
                    systemeListe.Add(system);
            }

            return systemeListe;
        }

        private IEnumerable<IAbwasserFließweg> SortiereFließwegeNachMediumUndLänge(IEnumerable<IAbwasserFließweg> fließwege)
        {
            var fließwegeListe = new List<IAbwasserFließweg>();

            var fliessegeNachMedium = fließwege.GroupBy(fw => fw.Medium).ToArray();
            foreach (var medium in MediumSortierReihenfolge)
            {
                // Yields null when no flow path has this medium, and the medium is then skipped.
                var fliesswegeGruppe = fliessegeNachMedium.FirstOrDefault(g => g.Key == medium);
                if (fliesswegeGruppe != null)
                {
                    var liste = fliesswegeGruppe.ToList();
                    // The comparer gets the list it sorts, and it decides the length order.
                    liste.Sort(new FließwegNachLängeComparer<IAbwasserFließweg>(liste));
                    fließwegeListe.AddRange(liste);
                }
            }
            return fließwegeListe;
        }
    }
}
