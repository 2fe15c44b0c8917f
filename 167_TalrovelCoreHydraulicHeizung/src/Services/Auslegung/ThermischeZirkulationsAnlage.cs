/*
 * Models the circulation system of one thermal generator after design, built from the flow paths
 * found in a network. Before the base class receives the paths, they are filtered to those running
 * through the generator. Paths without a consumer are cut down to the sections that no consumer
 * path uses and rebuilt as supply or return paths. The paths are then ordered so consumer paths
 * come first. The constructor caches the generator's supply and return media, its operating case
 * and the mixing systems, and SortiereHydraulischeNetze can later rank circuits and networks by
 * pressure loss, highest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    /// <summary>
    /// Repräsentiert die thermische Zirkulationsanlage nach Auslegung
    /// </summary>
    [Serializable]
    public class ThermischeZirkulationsAnlage : ZirkulationsAnlage, IThermischeZirkulationsAnlage
    {
        /// <summary>
        /// Filled with ToArray in the constructor, so later changes to the passed sequence do not
        /// reach MischSysteme or AlleTeilstrecken.
        /// </summary>
        private readonly MischSystem[] _mischSysteme;

        //
        // Zusammenfassung:
        //     Das für den Vorlauf verwendet Medium
        public override Medium VorlaufMedium
        {
            get { return _vorlaufMedium; }
        }

        private readonly Medium _vorlaufMedium;


        //
        // Zusammenfassung:
        //     Das für den Rücklauf verwendet Medium
        public override Medium RücklaufMedium
        {
            get { return _rücklaufMedium; }
        }

        private readonly Medium _rücklaufMedium;

        private readonly BetriebsFall _betriebsFall;
        public override BetriebsFall ZirkulationsBetriebsFall
        {
            get { return _betriebsFall; }
        }


        public ThermischeZirkulationsAnlage(
            IThermischerErzeugerMitZirkulation thermischerErzeuger,
            IEnumerable<IFluidFließweg> fließwege,
            IEnumerable<IHydraulischesNetz> hydraulischeNetze,
            IEnumerable<MischSystem> mischerSchaltungen)
            : base(
                thermischerErzeuger,
                SortiereFließwege(FiltereFließwege(thermischerErzeuger, fließwege)),
                hydraulischeNetze)
        {
            // The media are read here for the properties. FiltereFließwege reads them again on its
            // own, because it runs inside the base constructor call, before this body.
            thermischerErzeuger.GetVorUndRücklaufMedium(out _vorlaufMedium, out _rücklaufMedium);
            _betriebsFall = thermischerErzeuger.GetBetriebsFall();
            _mischSysteme = mischerSchaltungen.ToArray();
        }

        /// <summary>
        /// Entfernt die Fließwege, die nichts gemeinsam haben
        /// </summary>
        /// <param name="thermischerErzeuger">Der Thermische Erzeuger wird für die Filterung verwendet</param>
        /// <param name="alleFließwege">Alle Fließwege die im Netzwerk gefunden wurden</param>
        /// <returns>Fließwege die durch den Thermischen Erzeuger laufen</returns>
        private static IEnumerable<IHeizungsFließweg> FiltereFließwege(IThermischerErzeugerMitZirkulation thermischerErzeuger, IEnumerable<IFluidFließweg> alleFließwege)
        {
            // Cast throws InvalidCastException during ToArray if a path that passes the generator
            // is not an IHeizungsFließweg.
            var fließwegeMitThermischemBauteil = alleFließwege.Where(fw => TeilstreckenUtils.GetThermischeErzeugerBauteile<IThermischerErzeugerMitZirkulation>(fw).Contains(thermischerErzeuger)).Cast<IHeizungsFließweg>().ToArray();
            Medium rücklaufMedium;
            Medium vorlaufMedium;
            thermischerErzeuger.GetVorUndRücklaufMedium(out vorlaufMedium, out rücklaufMedium);
            // Paths with a consumer are kept unchanged, and their sections form the set that the
            // remaining paths must not repeat.
            var fließwege = fließwegeMitThermischemBauteil.Where(fw => fw.TryGetVerbraucher() != null).ToArray();
            var zirkulationsTeilstrecken = new HashSet<Teilstrecke>(fließwege
                    .SelectMany(fw => fw.Teilstrecken)
                    .Distinct()
                );

            // Except also drops duplicate entries, so each terminal path is rebuilt only once.
            var andereFließwege = fließwegeMitThermischemBauteil.Except(fließwege).ToArray();
            var teilsTreckenZuBauteilenmitVorUndRücklauf = ErmittleTeilstreckenZuBauteilenMitVorUndRücklauf(andereFließwege);
            var result = new List<IHeizungsFließweg>(fließwege);
            foreach (var fw in andereFließwege)
            {
                // Example: a terminal path [S1, S2, S3] where S1 and S2 also lie on a consumer
                // path becomes a new path over [S3] only.
                var teilstrecken = fw.Teilstrecken
                    .Where(ts => !zirkulationsTeilstrecken.Contains(ts))
                    .ToArray();
                var gesamtFließweg = new GesamtFließweg(teilstrecken);
                IHeizungsFließweg newFw;
                // The comparison is against the generator's own return medium, not a fixed medium,
                // so the same code serves any generator type.
                if (fw.Medium == rücklaufMedium)
                {
                    foreach (var ts in teilstrecken)
                    {
                        // Sections collected by ErmittleTeilstreckenZuBauteilenMitVorUndRücklauf
                        // keep their direction. All others are forced to the design direction, and
                        // AuslegungsFall is set to match. The sections are shared objects, so
                        // every path holding them sees the change.
                        if (!teilsTreckenZuBauteilenmitVorUndRücklauf.Contains(ts))
                        {
                            ts.AuslegungsFließrichtung = Fließrichtung.Auslegungsrichtung;
                            ts.AuslegungsFall.Fließrichtung = ts.AuslegungsFließrichtung;
                        }
                    }

                    newFw = new HeizungsRücklaufFließweg(gesamtFließweg);
                }
                else
                {
                    newFw = new HeizungsVorlaufFließweg(gesamtFließweg);
                }
                result.Add(newFw);
            }

            return result;
        }



        /// <summary>
        /// Compare checks kreis2 against kreis1, which puts the higher loss first. With circuits at
        /// 5 hPa and 3 hPa, Compare(5, 3) returns 3.CompareTo(5), which is -1, so the 5 hPa circuit
        /// ranks first. The losses exclude control valves and are captured once, at construction.
        /// </summary>
        private class HydraulischerKreisByDruckverlustComparer : IComparer<IZirkulationsKreis>
        {
            private readonly IDictionary<IZirkulationsKreis, DruckVerlust> _kreisDruckverluste;
            public HydraulischerKreisByDruckverlustComparer(IEnumerable<IHydraulischerKreis> zirkulationsKreise)
            {
                // ToDictionary throws on a duplicate circuit, and Compare throws
                // KeyNotFoundException for any circuit not passed here.
                _kreisDruckverluste = zirkulationsKreise.ToDictionary(fw => (IZirkulationsKreis)fw, fw => fw.DruckVerlustOhneRegelOrgane);
            }

            public int Compare(IZirkulationsKreis kreis1, IZirkulationsKreis kreis2)
            {
                return _kreisDruckverluste[kreis2].InHPa.CompareTo(_kreisDruckverluste[kreis1].InHPa);
            }
        }

        /// <summary>
        /// Identifiziert die Anfangs und die Endteilstrecken eines Bauteils
        /// </summary>
        private static HashSet<HeizungsTeilstrecke> ErmittleTeilstreckenZuBauteilenMitVorUndRücklauf(IHeizungsFließweg[] fließwege)
        {
            var rückgabeListe = new HashSet<HeizungsTeilstrecke>();
            foreach (var fließweg in fließwege)
            {
                // Each path is walked from its last section to its first, and the cast throws if a
                // section is not a HeizungsTeilstrecke.
                var teilstrecken = fließweg.Teilstrecken.Reverse().Cast<HeizungsTeilstrecke>().ToArray();
                var gehörtSchonInListe = false;
                var durchlaufen = false;
                // Once the walk meets a section that was already collected, a section with a
                // consumer, or the section right after one holding a ThermischerVerteiler, that
                // section and all later ones in the walk are collected. The distributor section
                // itself is not collected. Example: reversed [A, B with distributor, C, D]
                // collects C and D.
                foreach (var teilstrecke in teilstrecken)
                {
                    // A section collected from an earlier path is not added again, but it still
                    // switches collection on for the rest of this path.
                    if (rückgabeListe.Contains(teilstrecke))
                    {
                        gehörtSchonInListe = true;
                        continue;
                    }

                    if (!gehörtSchonInListe)
                    {
                        if (teilstrecke.TryGetVerbraucher() != null)
                        {
                            gehörtSchonInListe = true;
                        }
                        else
                        {
                            if (durchlaufen)
                            {
                                gehörtSchonInListe = true;
                            }
                            else
                            {
                                if (teilstrecke.Bauteile.OfType<ThermischerVerteiler>().Any())
                                {
                                    durchlaufen = true;
                                }
                            }
                        }
                    }

                    if (gehörtSchonInListe)
                    {
                        rückgabeListe.Add(teilstrecke);
                        continue;
                    }
                }
            }

            return rückgabeListe;
        }



        private static IEnumerable<IHeizungsFließweg> SortiereFließwege(IEnumerable<IHeizungsFließweg> fließwege)
        {
            var heizungsFließwege = fließwege.ToArray();
            // Terminal paths are those with no consumer; they are sorted by length with a comparer
            // built from this same list.
            var endständigeFließwege = heizungsFließwege.Where(fw => fw.TryGetVerbraucher() == null)
                .ToList();
            endständigeFließwege.Sort(new FließwegNachLängeComparer<IHeizungsFließweg>(endständigeFließwege));
            // Consumer paths come first, in input order. Terminal paths follow, grouped by medium
            // in the listed order, and Where keeps the length order within each group. A terminal
            // path with any other medium does not appear in the result, and Except removes
            // duplicate consumer paths.
            return heizungsFließwege.Except(endständigeFließwege)
                .Concat(endständigeFließwege.Where(fw => fw.Medium == Medium.Kaltwasser))
                .Concat(endständigeFließwege.Where(fw => fw.Medium == Medium.Warmwasser))
                .Concat(endständigeFließwege.Where(fw => fw.Medium == Medium.HeizwasserRücklauf))
                .Concat(endständigeFließwege.Where(fw => fw.Medium == Medium.HeizwasserVorlauf))
                .Concat(endständigeFließwege.Where(fw => fw.Medium == Medium.Heizungswasser_DH_Station))
                .ToArray();
        }

        #region IThermischeZirkulationsAnlage impl

        /// <summary>
        /// Hides the base member. Each circuit is cast during enumeration, which throws if it is
        /// not an IHydraulischerKreis.
        /// </summary>
        public new IEnumerable<IHydraulischerKreis> HydraulischeKreise
        {
            get { return base.ZirkulationsKreise.Cast<IHydraulischerKreis>(); }
        }

        public IEnumerable<MischSystem> MischSysteme
        {
            get { return _mischSysteme; }
        }

        public IEnumerable<IHeizungsFließweg> EndständigeFließwege
        {
            // Evaluated anew on each enumeration, in the order the base class stored the paths,
            // which comes from SortiereFließwege.
            get { return Fließwege.Cast<IHeizungsFließweg>().Where(fw => fw.TryGetVerbraucher() == null); }
        }

        #endregion

        public IEnumerable<FluidTeilstrecke> AlleTeilstrecken
        {
            // Distinct drops sections shared between the network and the mixing systems, and a new
            // array is built on every access.
            get { return Teilstrecken.Concat(MischSysteme.SelectMany(s => s.Teilstrecken)).Distinct().ToArray(); }
        }

        public void SortiereHydraulischeNetze()
        {
            foreach (var hn in HydraulischeNetze)
            {
                // A new comparer is built from each network's own circuits, so every circuit the
                // sort compares has a dictionary entry.
                hn.SortiereZirkulationsKreise(
                    new HydraulischerKreisByDruckverlustComparer(hn.ZirkulationsKreise.Cast<IHydraulischerKreis>())
                    );

            }

            // The networks are replaced by an array ranked by operating point pressure loss,
            // highest first. OrderByDescending is stable, so networks with equal losses keep their
            // relative order.
            this.HydraulischeNetze = HydraulischeNetze.OrderByDescending(hn => hn.BetriebsPunkt.DruckVerlust).ToArray();
        }

        public override string ToString()
        {
            // Prefixes the generator's own string form with "HZZ".
            return string.Format("HZZ {0}", ThermischerErzeuger);
        }
    }
}
