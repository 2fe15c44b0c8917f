/*
 * Groups the pipe sections of circulation loops into supply areas, where each area holds the
 * sections run through by exactly the same set of loops. It then links these areas into a tree by
 * walking the supply branches from the first supply section that all loops share, and returns the
 * root area. Sections of single-pipe loops are left out of the supply and return sets, so they
 * never count as supply or return in any area.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Services
{
    public class VersorgungsBereichErmittlungsService
    {
        public VersorgungsBereich CreateVersorgungsBereicheTree(IEnumerable<IZirkulationsKreis> zirkulationsKreise, 
            IReadOnlyDictionary<Teilstrecke, EinrohrKreisInfo> einrohrKreisInfos, 
            Func<FluidTeilstrecke, FluidTeilstrecke[]> getAbzweigendeVorlaufTeilstrecken, 
            out FluidTeilstrecke ersteVorlaufTeilstrecke)
        {
            #region Gruppennummer bestimmen 

            // The loops are enumerated several times below, so they are materialized once.
            var zirkulationsKreiseArray = zirkulationsKreise.ToArray();
            var teilstreckenKreisZuordnungen = CreateTeilstreckenKreisZuordnungen(zirkulationsKreiseArray);

            // Loops are numbered from 1 in input order. The counter only advances correctly
            // because ToDictionary enumerates the Select exactly once. A loop that appears twice
            // in the input makes ToDictionary throw.
            var kreisNummer = 1;
            var kreisNummern = zirkulationsKreiseArray
                .Select(kr => new KreisMitNummer(kr, kreisNummer++))
                .ToDictionary(k => k.Kreis);

            #endregion

            #region Versorgungsbereiche erstellen

            var einrohrKreisTeilstrecken = EinrohrKreisInfoService.GetAlleTeilstrecken(einrohrKreisInfos).OfType<FluidTeilstrecke>().ToArray();
            var vorlaufTeilstrecken = new HashSet<FluidTeilstrecke>(zirkulationsKreiseArray.SelectMany(kr => kr.Vorlauf).Except(einrohrKreisTeilstrecken).Distinct());
            var rücklaufTeilstrecken = new HashSet<FluidTeilstrecke>(zirkulationsKreiseArray.SelectMany(kr => kr.Rücklauf).Except(einrohrKreisTeilstrecken).Distinct());
            // Each section gets a key made of its sorted loop numbers. A section in loops 3 and 1
            // gets "1,3", so every section with the same loop set lands in one area. The area's
            // loop set is read from its first section, since all sections in the group share that
            // set. Areas that lack either supply or return sections are dropped.
            var versorgungsBereiche = teilstreckenKreisZuordnungen.Keys.Select(teilstrecke => new { teilstrecke, sortierterZuordnungsString = string.Join(",", teilstreckenKreisZuordnungen[teilstrecke].Select(kr => kreisNummern[kr].Nummer).OrderBy(nr => nr)) })
                .GroupBy(a => a.sortierterZuordnungsString, a => a.teilstrecke)
                .Select(grouping => new VersorgungsBereich(
                    grouping.Where(gr => vorlaufTeilstrecken.Contains(gr)),
                    grouping.Where(gr => rücklaufTeilstrecken.Contains(gr)),
                    teilstreckenKreisZuordnungen[grouping.First()]))
                .Where(vb => vb.VorlaufTeilstrecken.Any() && vb.RücklaufTeilstrecken.Any())
                .ToArray();

            #endregion

            #region in einer Baumstruktur organisieren

            var teilstreckenVersorgungsBereichZuordnung = new Dictionary<FluidTeilstrecke, VersorgungsBereich>();

            // If several areas list the same section, the section maps to the first of them.
            foreach (var versorgungsBereich in versorgungsBereiche)
            {
                foreach (var teilstrecke in versorgungsBereich.Teilstrecken)
                {
                    if (!teilstreckenVersorgungsBereichZuordnung.ContainsKey(teilstrecke))
                        teilstreckenVersorgungsBereichZuordnung.Add(teilstrecke, versorgungsBereich);
                }
            }

            VersorgungsBereich ersterVorlaufVersorgungsBereich = null;
            // The first supply section is null both for no loops and for loops with
            // different first supply sections, so no tree is built in either case.
            var ersteVorlaufTeilstrecken = zirkulationsKreiseArray.Select(kr => kr.ErsteVorlaufTeilstrecke).Distinct().Take(2).ToArray();
            ersteVorlaufTeilstrecke = ersteVorlaufTeilstrecken.Length == 1 ? ersteVorlaufTeilstrecken[0] : null;
            if (ersteVorlaufTeilstrecke != null)
            {
                // If the first supply section is in no area, the root stays null. The walk still
                // runs, but areas below it are attached only to one another.
                teilstreckenVersorgungsBereichZuordnung.TryGetValue(ersteVorlaufTeilstrecke, out ersterVorlaufVersorgungsBereich);
                ErstelleBaum(ersteVorlaufTeilstrecke, ersterVorlaufVersorgungsBereich);
            }

            // Follows only the branches that are supply sections. A section without an area passes
            // its parent on unchanged. A section with an area is added as a child of the current
            // parent unless it is that same area, and it then becomes the parent for its own
            // branches. For example, consecutive sections of area A under root R attach A to R.
            // The sections after them inside A are not added to A itself.
            void ErstelleBaum(FluidTeilstrecke teilstrecke, VersorgungsBereich parent)
            {
                var abzweigendeVorlaufTeilstrecken = getAbzweigendeVorlaufTeilstrecken(teilstrecke).ToArray();
                if (!teilstreckenVersorgungsBereichZuordnung.TryGetValue(teilstrecke, out var versorgungsBereich))
                {
                    foreach (var abzweigendeVorlaufTeilstrecke in abzweigendeVorlaufTeilstrecken.Where(ts => vorlaufTeilstrecken.Contains(ts)))
                    {
                        ErstelleBaum(abzweigendeVorlaufTeilstrecke, parent);
                    }
                }
                else
                {
                    if (parent != null && versorgungsBereich != parent)
                        parent.AddChild(versorgungsBereich);

                    foreach (var abzweigendeVorlaufTeilstrecke in abzweigendeVorlaufTeilstrecken.Where(ts => vorlaufTeilstrecken.Contains(ts)))
                    {
                        ErstelleBaum(abzweigendeVorlaufTeilstrecke, versorgungsBereich);
                    }
                }
            }

            #endregion

            return ersterVorlaufVersorgungsBereich;
        }

        /// <summary>
        /// Maps each section to the set of loops that pass through it. A section shared by two
        /// loops ends up with both loops in its set.
        /// </summary>
        private static Dictionary<FluidTeilstrecke, HashSet<IZirkulationsKreis>> CreateTeilstreckenKreisZuordnungen(IEnumerable<IZirkulationsKreis> zirkulationsKreise)
        {
            var teilstreckenKreisZuordnungen = new Dictionary<FluidTeilstrecke, HashSet<IZirkulationsKreis>>();
            foreach (var zirkulationsKreis in zirkulationsKreise)
            {
                foreach (var teilstrecke in zirkulationsKreis.Teilstrecken)
                {
                    if (!teilstreckenKreisZuordnungen.ContainsKey(teilstrecke))
                        teilstreckenKreisZuordnungen.Add(teilstrecke, new HashSet<IZirkulationsKreis>());

                    var set = teilstreckenKreisZuordnungen[teilstrecke];
                    if (!set.Contains(zirkulationsKreis))
                        set.Add(zirkulationsKreis);
                }
            }
            return teilstreckenKreisZuordnungen;
        }
    }

    /// <summary>
    /// Pairs a loop with its number, which is used when building the grouping keys.
    /// </summary>
    internal class KreisMitNummer
    {
        internal int Nummer { get; }

        internal IZirkulationsKreis Kreis { get; }

        public KreisMitNummer(IZirkulationsKreis kreis, int nummer)
        {
            Nummer = nummer;
            Kreis = kreis;
        }
    }
}
