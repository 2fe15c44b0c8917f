/*
 * Assigns a VDI 6003 requirement level to every hot-water draw-off path by comparing the outlet's
 * draw-off flow and its hot-water delay with fixed per-outlet tables. The tables are built once
 * into a static cache. While they are built, each table is linked to the library components whose
 * data property names its outlet type, and their ids are collected as strings. The public
 * BerechneKomfortklasse walks the paths, gets the flow from the delay service and passes symbol
 * id, flow and delay to the internal overload, which reads the cached tables. Paths whose outlet
 * is in no table, or whose delay is missing, get Unzureichend.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Komfortklassen
{
    public class KomfortklassenErmittlungsRegel
    {
        /// <summary>
        /// These values are matched by exact, case-sensitive string equality against the component
        /// property read in CreateTabellenNachVdi6003, so the library data must use the same
        /// spelling.
        /// </summary>
        private const string WaschtischVerbraucherTypId = "Waschtisch";
        private const string DuscheVerbraucherTypId = "Dusche";
        private const string BadewanneVerbraucherTypId = "Badewanne";
        private const string SpüleVerbraucherTypId = "Spüle";
        private const string SitzwaschbeckenVerbraucherTypId = "Sitzwaschbecken";

        /// <summary>
        /// Name of the component-data property whose value says which of the five tables an outlet
        /// component belongs to.
        /// </summary>
        private const string Vdi6003KomfortklassenVerbraucherTyp = "Vdi6003KomfortklassenVerbraucherTyp";

        /// <summary>
        /// Supplies the draw-off flow rate for a path; the delay itself is read from the path.
        /// </summary>
        private readonly IAusstoßzeitErmittlungsService _ausstoßzeitErmittlungsService;
        /// <summary>
        /// Only used to fill the static table cache, so it has an effect only if that cache is
        /// still empty when this instance first rates an outlet.
        /// </summary>
        private readonly IComponentRepository _bauteilRepository;

        /// <summary>
        /// Static, so one set of tables with their symbol ids is shared by all instances. It is
        /// filled on the first request and never reset, so the components of the repository passed
        /// first decide which symbol ids every later rating recognises.
        /// </summary>
        private static KomfortklassenNachVdi6003Tabellen[] _tabellenNachVdi6003;

        /// <summary>
        /// Anforderungsstufen nach den Tabellen 5.1 bis 5.5 aus VDI6003-2004
        /// </summary>
        public static KomfortklassenNachVdi6003Tabellen[] GetAnforderungsstufenNachVdi6003Tabellen(IComponentRepository bauteilRepository)
        {
            // The lock makes the null check and the assignment one step for callers passing the
            // same repository object, so those callers never build the tables twice.
            lock (bauteilRepository)
            {
                if (_tabellenNachVdi6003 == null)
                {
                    _tabellenNachVdi6003 = CreateTabellenNachVdi6003(bauteilRepository);
                }

                // Callers receive the cached array itself, so its tables and their lists are
                // shared with every other caller.
                return _tabellenNachVdi6003;
            }
        }

        private static KomfortklassenNachVdi6003Tabellen[] CreateTabellenNachVdi6003(IComponentRepository bauteilRepository)
        {
            // The tables are built in code, and each Komfortkriterien initializer calls Add on the
            // dictionary the constructor created, from the lowest level up. The bidet table has
            // only levels 3 and 4 with equal limits, so a bidet with at least 0.03 l/s and at most
            // 15 s matches both rows. The shower's levels 3 and 4 share the 0.11 l/s minimum and
            // differ only in delay.
            var tabellenNachVdi6003 = new List<KomfortklassenNachVdi6003Tabellen>
                {
                    new KomfortklassenNachVdi6003Tabellen
                        {
                            Vdi6003KomfortklassenVerbraucherTyp = WaschtischVerbraucherTypId,
                            Komfortkriterien =
                                {
                                    {
                                        AnforderungsstufeNachVdi6003.I,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.03),
                                                Ausstoßzeit = TimeSpan.FromSeconds(60)
                                            }
                                    },
                                    {
                                        AnforderungsstufeNachVdi6003.II,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.06),
                                                Ausstoßzeit = TimeSpan.FromSeconds(18)
                                            }
                                    },
                                    {
                                        AnforderungsstufeNachVdi6003.III,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.07),
                                                Ausstoßzeit = TimeSpan.FromSeconds(10)
                                            }
                                    }
                                }
                        },
                    new KomfortklassenNachVdi6003Tabellen
                        {
                            Vdi6003KomfortklassenVerbraucherTyp = DuscheVerbraucherTypId,
                            Komfortkriterien =
                                {
                                    {
                                        AnforderungsstufeNachVdi6003.I,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.08),
                                                Ausstoßzeit = TimeSpan.FromSeconds(26)
                                            }
                                    },
                                    {
                                        AnforderungsstufeNachVdi6003.II,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.11),
                                                Ausstoßzeit = TimeSpan.FromSeconds(10)
                                            }
                                    },
                                    {
                                        AnforderungsstufeNachVdi6003.III,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.11),
                                                Ausstoßzeit = TimeSpan.FromSeconds(7)
                                            }
                                    }
                                }
                        },
                    new KomfortklassenNachVdi6003Tabellen
                        {
                            Vdi6003KomfortklassenVerbraucherTyp = BadewanneVerbraucherTypId,
                            Komfortkriterien =
                                {
                                    {
                                        AnforderungsstufeNachVdi6003.I,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.09),
                                                Ausstoßzeit = TimeSpan.FromSeconds(26)
                                            }
                                    },
                                    {
                                        AnforderungsstufeNachVdi6003.II,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.13),
                                                Ausstoßzeit = TimeSpan.FromSeconds(12)
                                            }
                                    },
                                    {
                                        AnforderungsstufeNachVdi6003.III,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.16),
                                                Ausstoßzeit = TimeSpan.FromSeconds(9)
                                            }
                                    }
                                }
                        },
                    new KomfortklassenNachVdi6003Tabellen
                        {
                            Vdi6003KomfortklassenVerbraucherTyp = SpüleVerbraucherTypId,
                            Komfortkriterien =
                                {
                                    {
                                        AnforderungsstufeNachVdi6003.I,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.04),
                                                Ausstoßzeit = TimeSpan.FromSeconds(60)
                                            }
                                    },
                                    {
                                        AnforderungsstufeNachVdi6003.II,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.07),
                                                Ausstoßzeit = TimeSpan.FromSeconds(18)
                                            }
                                    },
                                    {
                                        AnforderungsstufeNachVdi6003.III,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.08),
                                                Ausstoßzeit = TimeSpan.FromSeconds(10)
                                            }
                                    }
                                }
                        },
                    new KomfortklassenNachVdi6003Tabellen
                        {
                            Vdi6003KomfortklassenVerbraucherTyp = SitzwaschbeckenVerbraucherTypId,
                            Komfortkriterien =
                                {
                                    {
                                        AnforderungsstufeNachVdi6003.II,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.03),
                                                Ausstoßzeit = TimeSpan.FromSeconds(15)
                                            }
                                    },
                                    {
                                        AnforderungsstufeNachVdi6003.III,
                                        new Komfortkriterium
                                            {
                                                Mindestentnahmerate = Volumenstrom.FromLtrProSek(0.03),
                                                Ausstoßzeit = TimeSpan.FromSeconds(15)
                                            }
                                    }
                                }
                        }
                };

            //Die SymboldIds müssen aus der Datenbank an die Tabellen mit einem property Vdi6003KomfortklassenVerbraucherTyp gefüllt werden
            foreach (var component in bauteilRepository.Components)
            {
                // The null-conditional operator yields null for components without data, and the
                // whitespace check below skips that case like a missing or empty property.
                string vdi6003KomfortklassenVerbraucherTyp = component.ComponentData?.GetPropertyValue(Vdi6003KomfortklassenVerbraucherTyp);

                if (!string.IsNullOrWhiteSpace(vdi6003KomfortklassenVerbraucherTyp))
                {
                    // The five type constants differ, so at most one table matches and
                    // SingleOrDefault does not throw. An unknown type value finds no table and the
                    // component is ignored.
                    var komforkriterienTabelle = tabellenNachVdi6003.SingleOrDefault(a => a.Vdi6003KomfortklassenVerbraucherTyp == vdi6003KomfortklassenVerbraucherTyp);

                    if (komforkriterienTabelle != null)
                    {
                        // The id is stored as text because the rating later looks up the outlet's
                        // BauteilSymbolId string in this list.
                        komforkriterienTabelle.SymbolIds.Add(component.Id.ToString());
                    }
                }
            }

            return tabellenNachVdi6003.ToArray();
        }

        /// <summary>
        /// The dependencies are only stored here; the tables are built on the first rating.
        /// </summary>
        public KomfortklassenErmittlungsRegel(IAusstoßzeitErmittlungsService ausstoßzeitErmittlungsService, IComponentRepository bauteilRepository)
        {
            _bauteilRepository = bauteilRepository;
            _ausstoßzeitErmittlungsService = ausstoßzeitErmittlungsService;
        }

        public void BerechneKomfortklasse(IEnumerable<IPwcPwhEntnahmeFließweg> fließwege, AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt)
        {
            // Only hot-water (Pwh) paths are rated and given a Komfortklasse; paths of other media
            // keep whatever value they already had.
            foreach (var f in fließwege.Where(f => f.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH))
            {
                f.Komfortklasse = BerechneKomfortklasse(f, ausstoßzeitBerechnungsArt);
            }
        }

        private AnforderungsstufeNachVdi6003 BerechneKomfortklasse(IPwcPwhEntnahmeFließweg fließweg, AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt)
        {
            // The main component of the outlet decides which table applies, through its symbol id.
            var verbraucher = fließweg.GetVerbraucher();
            // The flow is computed with the chosen calculation kind even when the delay check
            // below then returns Unzureichend.
            var entnahmeVolumenstrom = _ausstoßzeitErmittlungsService.BerechneZapfvolumenstrom(fließweg, ausstoßzeitBerechnungsArt);

            // A path without a computed delay cannot be compared with the tables, so it is
            // reported as Unzureichend, the same result as an outlet type that has no table.
            if (fließweg.Austoßzeit != null)
                return BerechneKomfortklasse(verbraucher.HauptBauteil.BauteilSymbolId, entnahmeVolumenstrom, (TimeSpan)fließweg.Austoßzeit);

            return AnforderungsstufeNachVdi6003.Keine;
        }

        /// <summary>
        /// Anforderung nach VDI-Tabelle pro Verbraucher
        /// </summary>
        /// <remarks>
        /// Erfüllt ein Zapfpunkt die die Anforderungsstufe von zwei Komfortkriterien
        /// (zum Beispiel entsprechen sowohl Ausstoßzeit als auch Mindestvolumenstrom der Anforderungsstufe 3 und 4),
        /// werden die beiden Anforderungsstufen auf die niedrigere der angewendeten Stufen gesetzt.
        /// Die angestrebte DIN1988 Komformtklasse stellt somit einen Minimalausbau für unversorgte Systeme dar.
        /// </remarks>
        internal AnforderungsstufeNachVdi6003 BerechneKomfortklasse(string verbraucherSymbolId, Volumenstrom entnahmeVolumenstrom, TimeSpan ausstoßzeit)
        {
            // The tables come from the static cache, so this instance's repository is only read if
            // no tables exist yet.
            var tabellen = GetAnforderungsstufenNachVdi6003Tabellen(_bauteilRepository);

            // Unzureichend marks an outlet whose symbol id is in no table. It differs from
            // Anforderungsstufe1 below, which is the result for a rated outlet that meets no table
            // row.
            if (!tabellen
                    .Where(bt => bt.SymbolIds.Contains(verbraucherSymbolId)).Any())
                return AnforderungsstufeNachVdi6003.Keine;

            // A row is met when the path's delay is no longer than the row's delay and its flow is
            // at least the row's minimum. Example for a washbasin with 0.065 l/s and 15 s: level 2
            // (60 s, 0.03) and level 3 (18 s, 0.06) match, and level 4 fails because 15 s exceeds
            // 10 s, giving [2, 3].
            var anforderungsstufen = tabellen
                .Where(bt => bt.SymbolIds.Contains(verbraucherSymbolId))
                .SelectMany(bt => bt.Komfortkriterien
                    .Select(kl => new { bt, kl }))
                .Where(a => a.kl.Value.Ausstoßzeit >= ausstoßzeit && a.kl.Value.Mindestentnahmerate <= entnahmeVolumenstrom)
                .Select(a => a.kl.Key)
                .ToArray();

            // Example: a washbasin with a 70 s delay exceeds even the 60 s of level 2, so nothing
            // matches and level 1 is returned.
            if (!anforderungsstufen.Any())
                return AnforderungsstufeNachVdi6003.Null;

            // Last takes the final match in the order the entries were added, which is how a
            // Dictionary filled only by Add enumerates them. For these tables that order is level
            // 2 up to 4, so the result is the highest level met: the washbasin example yields
            // level 3, and a qualifying bidet yields level 4.
            return anforderungsstufen.Last();
        }
    }

    /// <summary>
    /// One table per outlet type: the type string from the constants, the component ids recognised
    /// as that type, and the criterion for each requirement level.
    /// </summary>
    public class KomfortklassenNachVdi6003Tabellen
    {
        /// <summary>
        /// Both collections must exist here because the collection initializers in
        /// CreateTabellenNachVdi6003 add into them instead of replacing them; otherwise those Add
        /// calls would throw NullReferenceException.
        /// </summary>
        public KomfortklassenNachVdi6003Tabellen()
        {
            SymbolIds = new List<string>();
            Komfortkriterien = new Dictionary<AnforderungsstufeNachVdi6003, Komfortkriterium>();
        }

        /// <summary>
        /// Filled after construction from the component library, and compared by string equality
        /// with the outlet's symbol id.
        /// </summary>
        public List<string> SymbolIds { get; set; }

        public string Vdi6003KomfortklassenVerbraucherTyp { get; set; }

        /// <summary>
        /// Keyed by level; a level missing from a table, such as level 2 for the bidet, can never
        /// be returned for that outlet.
        /// </summary>
        public Dictionary<AnforderungsstufeNachVdi6003, Komfortkriterium> Komfortkriterien { get; set; }
    }

    /// <summary>
    /// One table row: the longest allowed hot-water delay and the smallest draw-off flow for a
    /// level, and both must hold at the same time.
    /// </summary>
    public class Komfortkriterium
    {
        public Volumenstrom Mindestentnahmerate { get; set; }

        public TimeSpan Ausstoßzeit { get; set; }
    }
}
