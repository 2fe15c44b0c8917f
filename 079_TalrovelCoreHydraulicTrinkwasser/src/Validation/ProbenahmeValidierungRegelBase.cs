/*
 * Walks every flow path section by section and, for each non-generated component, gives the
 * subclass the sections that precede and follow it in the path's section array. That range is
 * extended past a branch node only while every side branch ends at a terminating component.
 * Subclasses check the ranges for sampling points and record outcomes through AddValidationResult
 * into one dictionary, keyed by component and message factory and shared by all paths of a run.
 * After all paths are walked, each key's message factory receives every result collected for it
 * and appends messages. Helpers list the components before or after a component and propose a
 * replacement symbol with a sampling point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation
{
    /// <summary>
    /// Base for sampling-point rules: derived classes implement the two checks, and ExecuteIntern
    /// drives them over all paths.
    /// </summary>
    public abstract class ProbenahmeValidierungRegelBase
    {
        /// <summary>
        /// Called for every non-generated component on every path. abgehendeTeilstrecken holds the
        /// relevant sections following it in the path array and eingehendeTeilstrecken those
        /// preceding it. Outcomes go into validierteBauteile through AddValidationResult.
        /// </summary>
        protected abstract void ValidiereEinfach(IFließweg fließweg, IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke,
            Teilstrecke[] abgehendeTeilstrecken, Teilstrecke[] eingehendeTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>> validierteBauteile);

        /// <summary>
        /// Called only for ProbenahmeValidierung.Ausführlich, right after ValidiereEinfach for the
        /// same component, and receives only the following sections.
        /// </summary>
        protected abstract void ValidiereAusführlich(IFließweg fließweg, IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke,
            Teilstrecke[] abgehendeTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>> validierteBauteile);

        public IEnumerable<IMessage> ExecuteIntern(IFließweg[] fließwege,
            ProbenahmeValidierung probenahmeValidierung)
        {
            var probenahmeMessages = new List<IMessage>();

            // None skips all work and yields an empty list; any other value runs at least the
            // simple check.
            if (probenahmeValidierung == ProbenahmeValidierung.Nein)
                return probenahmeMessages;

            // Terminating status depends on the fließwege passed in, so answers cached in a
            // previous run must not carry over.
            _teilstreckeTerminierendCache.Clear();

            // Keyed by component plus message factory, so results for the same component from
            // different paths and sections pile up under one key.
            var validierteBauteile =
                new Dictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>>(
                    ValidationKey.BauteilMessageFactoryComparer);

            foreach (var fließweg in fließwege)
            {
                var teilstrecken = fließweg.TeilstreckenInFließrichtung.ToArray();

                for (var teilstreckeIndex = 0; teilstreckeIndex < teilstrecken.Length; teilstreckeIndex++)
                {
                    var teilstrecke = teilstrecken[teilstreckeIndex];
                    // Sections after the current index go into eingehendeTeilstrecken and those
                    // before it into abgehendeTeilstrecken; for [A,B,C] at B these are [C] and
                    // [A].
                    var eingehendeTeilstrecken =
                        teilstrecken.Skip(teilstreckeIndex + 1).ToArray();
                    var abgehendeTeilstrecken =
                        teilstrecken.Take(teilstreckeIndex).ToArray();

                    // Generated components are neither checked nor counted for first/last
                    // position, so the first real component counts as first.
                    var bauteile = teilstrecke.Bauteile.Where(b => !b.IstGeneriertesBauteil).ToArray();

                    for (var bauteilIndex = 0; bauteilIndex < bauteile.Length; bauteilIndex++)
                    {
                        var bauteil = bauteile[bauteilIndex];
                        var firstInTeilstrecke = bauteilIndex == 0;
                        var lastInTeilstrecke = bauteilIndex == bauteile.Length - 1;

                        // When the component is not last in its section, the rest of its own
                        // section also follows it, so that section is put in front. With sections
                        // [A,B,C] and components x,y in B, this list is [B,C] for x and [C] for y.
                        var abgehendeTeilstreckenRelevant =
                            GetRelevanteAbgehendeTeilstrecken(fließweg.Medium,
                                !lastInTeilstrecke
                                    ? new[] { teilstrecke }.Concat(eingehendeTeilstrecken).ToArray()
                                    : eingehendeTeilstrecken,
                                fließwege)
                                .ToArray();

                        // Mirror case: unless the component is first, its own section is appended
                        // to the preceding ones, giving [A] for x and [A,B] for y.
                        var eingehendeTeilstrecken_relevant =
                            GetRelevanteEingehendeTeilstrecken(fließweg.Medium,
                                !firstInTeilstrecke
                                    ? abgehendeTeilstrecken.Concat(new[] { teilstrecke }).ToArray()
                                    : abgehendeTeilstrecken,
                                fließwege)
                                .ToArray();

                        ValidiereEinfach(fließweg, bauteil, teilstrecke, abgehendeTeilstreckenRelevant,
                            eingehendeTeilstrecken_relevant,
                            validierteBauteile);

                        if (probenahmeValidierung == ProbenahmeValidierung.Ausführlich)
                        {
                            ValidiereAusführlich(fließweg, bauteil, teilstrecke, abgehendeTeilstreckenRelevant,
                                validierteBauteile);
                        }
                    }
                }
            }

            // Each factory runs once per key with all results stored for that component, and
            // appends its messages to the shared list.
            foreach (var key in validierteBauteile.Keys)
            {
                key.MessageFactory(validierteBauteile[key].Values.ToArray(), key.Einbauteil,
                    probenahmeMessages);
            }

            return probenahmeMessages;
        }

        /// <summary>
        /// Order matters: [A,B] and [B,A] give different keys, so the same sections in another
        /// order are stored separately.
        /// </summary>
        private static string GetTeilstreckenKey(IEnumerable<Teilstrecke> teilstrecken)
        {
            return String.Join(";", teilstrecken.Select(ts => ts.TeilstreckenId));
        }

        /// <summary>
        /// Maps a section to whether every path containing it ends in a terminating component;
        /// filled lazily by IstTeilstreckeTerminierend.
        /// </summary>
        private readonly IDictionary<Teilstrecke, bool> _teilstreckeTerminierendCache =
            new Dictionary<Teilstrecke, bool>();

        /// <summary>
        /// Identifies one component together with the delegate that turns its collected results
        /// into messages.
        /// </summary>
        public class ValidationKey
        {
            public static IEqualityComparer<ValidationKey> BauteilMessageFactoryComparer { get; } =
                new BauteilMessageFactoryEqualityComparer();

            public ValidationKey(Einbauteil einbauteil,
                Action<TeilstreckenValidationResult[], Einbauteil, List<IMessage>> messageFactory)
            {
                Einbauteil = einbauteil;
                MessageFactory = messageFactory;
            }

            public Einbauteil Einbauteil { get; }
            public Action<TeilstreckenValidationResult[], Einbauteil, List<IMessage>> MessageFactory { get; }


            /// <summary>
            /// Two keys match when their Einbauteil values are equal and their delegates are equal,
            /// meaning the same method on the same target; keys of different runtime types never
            /// match.
            /// </summary>
            private sealed class BauteilMessageFactoryEqualityComparer : IEqualityComparer<ValidationKey>
            {
                public bool Equals(ValidationKey x, ValidationKey y)
                {
                    if (ReferenceEquals(x, y)) return true;
                    if (ReferenceEquals(x, null)) return false;
                    if (ReferenceEquals(y, null)) return false;
                    if (x.GetType() != y.GetType()) return false;
                    return x.Einbauteil.Equals(y.Einbauteil) && x.MessageFactory.Equals(y.MessageFactory);
                }

                public int GetHashCode(ValidationKey obj)
                {
                    unchecked
                    {
                        // unchecked lets the multiplication wrap on overflow instead of throwing
                        // in a checked build.
                        return (obj.Einbauteil.GetHashCode() * 397) ^ obj.MessageFactory.GetHashCode();
                    }
                }
            }
        }

        /// <summary>
        /// One check outcome; Teilstrecken starts with the component's own section, followed by the
        /// sections checked with it.
        /// </summary>
        public class TeilstreckenValidationResult
        {
            public TeilstreckenValidationResult(bool success, Teilstrecke[] teilstrecken)
            {
                Success = success;
                Teilstrecken = teilstrecken;
            }

            public bool Success { get; }
            public Teilstrecke[] Teilstrecken { get; }
        }

        /// <summary>
        /// Stores one outcome under key, using the IDs of teilstrecke followed by addedTeilstrecken
        /// as the inner key. If that exact sequence is already stored, the new outcome is dropped,
        /// so the first result recorded wins even if a later one differs in success.
        /// </summary>
        private protected static void AddValidationResult(Teilstrecke teilstrecke, Teilstrecke[] addedTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>>
                validierteBauteile,
            bool success,
            ValidationKey key)
        {
            var teilstreckenKey = GetTeilstreckenKey(new[] { teilstrecke }.Concat(addedTeilstrecken));
            var value = new TeilstreckenValidationResult(success,
                new[] { teilstrecke }.Concat(addedTeilstrecken).ToArray());

            if (validierteBauteile.ContainsKey(key))
            {
                var teilstreckenValidationResults = validierteBauteile[key];
                if (!teilstreckenValidationResults.ContainsKey(teilstreckenKey))
                {
                    teilstreckenValidationResults.Add(teilstreckenKey, value);
                }
            }
            else
            {
                var teilstreckenValidationResults = new Dictionary<string, TeilstreckenValidationResult>()
                {
                    { teilstreckenKey, value }
                };
                validierteBauteile.Add(key, teilstreckenValidationResults);
            }
        }

        /// <summary>
        /// Takes the section's static components from its start up to and including einbauteil,
        /// then all components of the given sections. If einbauteil is not found, the whole static
        /// list is taken.
        /// </summary>
        private protected IEnumerable<Einbauteil> GetEinbauteileVorher(Einbauteil einbauteil, Teilstrecke teilstrecke,
            Teilstrecke[] eingehendeTeilstrecken)
        {
            var teilstreckeEinbauteileBis = new List<Einbauteil>();
            foreach (var eb in teilstrecke.GetEinbauteile(teilstrecke.AuslegungsFließrichtung))
            {
                teilstreckeEinbauteileBis.Add(eb);
                if (eb == einbauteil) break;
            }

            return teilstreckeEinbauteileBis.Concat(eingehendeTeilstrecken.SelectMany(ts => ts.Einbauteile));
        }

        /// <summary>
        /// Takes the section's static components from einbauteil inclusive to the end, then all
        /// components of the given sections. If einbauteil is not found, nothing from its own
        /// section is taken.
        /// </summary>
        private protected IEnumerable<Einbauteil> GetEinbauteileNachher(Einbauteil einbauteil, Teilstrecke teilstrecke,
            Teilstrecke[] abgehendeTeilstrecken)
        {
            var teilstreckeEinbauteileAb = new List<Einbauteil>();
            var found = false;
            foreach (var eb in teilstrecke.GetEinbauteile(teilstrecke.AuslegungsFließrichtung))
            {
                if (eb == einbauteil) found = true;
                if (found)
                    teilstreckeEinbauteileAb.Add(eb);
            }

            return teilstreckeEinbauteileAb.Concat(abgehendeTeilstrecken.SelectMany(ts => ts.Einbauteile));
        }

        /// <summary>
        /// True if any component has a sampling point; an empty sequence gives false.
        /// </summary>
        private protected bool PrüfeAufProbenahmestellen(IEnumerable<Einbauteil> einbauteile)
        {
            return einbauteile.Any(e => e.HatProbenahmestelle());
        }

        /// <summary>
        /// Walks the sections in the given order and always takes the first. For media other than
        /// Trink or Zirkulation it stops there. Otherwise it moves past a section only if every
        /// other section at its exit node is terminating. Example: for [B,C,D] with side branch S
        /// at C's exit node, this gives [B,C,D] if S is terminating and [B,C] otherwise.
        /// </summary>
        private IEnumerable<Teilstrecke> GetRelevanteAbgehendeTeilstrecken(Medium medium, Teilstrecke[] abgehendeTeilstrecken, IFließweg[] fließwege)
        {
            var relevanteTeilstrecken = new List<Teilstrecke>();
            foreach (var abgehend in abgehendeTeilstrecken)
            {
                relevanteTeilstrecken.Add(abgehend);

                if (medium != Medium.Trink && medium != Medium.PWH_C)
                    break;

                
                // Sections already in the list, such as the current and the next one, are
                // excluded, so only side branches are tested.
                var theirExits = abgehend.GetAusgangsKnoten().Teilstrecken.Except(abgehendeTeilstrecken).ToArray();
                
                // A node without side branches never stops the walk.
                if(theirExits.Length != 0)
                {
                    var allTerminiertend = true;
                    foreach (var exitTeilstrecke in theirExits)
                    {
                        if (!IstTeilstreckeTerminierend(fließwege, exitTeilstrecke))
                        {
                            allTerminiertend = false;
                            break;
                        }
                    }
                    
                    if(!allTerminiertend)
                        break;
                }
            }

            return relevanteTeilstrecken;
        }

        

        /// <summary>
        /// True when every path containing the section ends in a last section holding a terminating
        /// component. A section on no path counts as terminating, since All is true for an empty
        /// set. SingleOrDefault throws if a last section holds more than one terminating component.
        /// </summary>
        private bool IstTeilstreckeTerminierend(IFließweg[] fließwege, Teilstrecke teilstrecke)
        {
            if (_teilstreckeTerminierendCache.TryGetValue(teilstrecke, out var terminierend))
                return terminierend;

            var alleTerminiert = fließwege.Where(fl => fl.Teilstrecken.Contains(teilstrecke)).All(fl =>
                    fl.Teilstrecken.Last().Einbauteile.OfType<ITerminierungsBauteil>().SingleOrDefault() != null);
            
            _teilstreckeTerminierendCache.Add(teilstrecke, alleTerminiert);
            return alleTerminiert;
        }
        
        private IEnumerable<Teilstrecke> GetRelevanteEingehendeTeilstrecken(Medium medium,
            Teilstrecke[] eingehendeTeilstrecken, IFließweg[] fließwege)
        {
            var relevanteTeilstrecken = new List<Teilstrecke>();
            // Walks backwards from the section nearest the component, testing the side branches at
            // each entry node.
            foreach (var eingehend in Enumerable.Reverse(eingehendeTeilstrecken))
            {
                relevanteTeilstrecken.Add(eingehend);

                if (medium != Medium.Trink && medium != Medium.PWH_C)
                    break;

                var theirExits = eingehend.GetEingangsKnoten().Teilstrecken.Except(eingehendeTeilstrecken).ToArray();
                
                if(theirExits.Length != 0)
                {
                    var allTerminiertend = true;
                    foreach (var exitTeilstrecke in theirExits)
                    {
                        if (!IstTeilstreckeTerminierend(fließwege, exitTeilstrecke))
                        {
                            allTerminiertend = false;
                            break;
                        }
                    }
                    
                    if(!allTerminiertend)
                        break;
                }
            }

            // Reversing again restores path order: [A,B] with B nearest is visited B then A and
            // returned as [A,B].
            return Enumerable.Reverse(relevanteTeilstrecken.ToArray());
        }

        /// <summary>
        /// An AutomatischesRegulierVentilBase or StatischesRegulierVentil gets a sampling-point
        /// symbol on itself. Otherwise the distinct main components of einbauteile are searched,
        /// and an AbsperrVentil wins over a KfrVentil even if the KfrVentil comes first. If neither
        /// is found, both outputs stay null.
        /// </summary>
        protected void GetErsatzBauteilMitProbenahme(IRohrnetzBauteil rohrnetzBauteil, Einbauteil[] einbauteile,
            out IRohrnetzBauteil ersatzBauteil, out string ersatzSymbolId)
        {
            ersatzBauteil = null;
            ersatzSymbolId = null;
            if (rohrnetzBauteil is AutomatischesRegulierVentilBase)
            {
                ersatzSymbolId = "STRANGREGAUTOVENTIL_PROBENAHME";
                ersatzBauteil = rohrnetzBauteil;
            }
            else if (rohrnetzBauteil is StatischesRegulierVentil)
            {
                ersatzSymbolId = "STRANGREGULATIONSVEN_PROBENAHME";
                ersatzBauteil = rohrnetzBauteil;
            }
            else
            {
                // Distinct keeps one entry per main component when several of its parts appear.
                var distinctRohrnetzBauteile = einbauteile.Select(e => e.HauptBauteil).Distinct().ToArray();
                var absperrVentil =
                    distinctRohrnetzBauteile.FirstOrDefault(b => b is AbsperrVentil);
                if (absperrVentil != null)
                {
                    ersatzBauteil = absperrVentil;
                    ersatzSymbolId = "VENTIL_PROBENAHME";
                }
                else
                {
                    var kfrVentil = distinctRohrnetzBauteile.FirstOrDefault(b => b is KfrVentil);
                    if (kfrVentil != null)
                    {
                        ersatzBauteil = kfrVentil;
                        ersatzSymbolId = "KFRVENTIL_PROBENAHME";
                    }
                }
            }
        }

        /// <summary>
        /// Gathers the distinct sections of all failed results and the components after einbauteil
        /// across them, then proposes a replacement. bauteilTeilstrecke is the first section of the
        /// first result, whether that result failed or not. ExecuteIntern only passes non-empty
        /// arrays, because each key is created with one result; First throws on an empty one. If
        /// every result succeeded, the returned array is empty and only the component's own section
        /// is searched.
        /// </summary>
        protected Teilstrecke[] CreateExceptionParametersEinbauteileNachher(
            TeilstreckenValidationResult[] teilstreckenValidationResults,
            Einbauteil einbauteil,
            out Teilstrecke bauteilTeilstrecke, out IRohrnetzBauteil zuErsetzendesVentil, out string ersatzSymbolId)
        {
            var alleTeilstrecken = teilstreckenValidationResults
                .Where(r => !r.Success)
                .SelectMany(r => r.Teilstrecken).Distinct().ToArray();
            bauteilTeilstrecke = teilstreckenValidationResults.First().Teilstrecken.First();
            // The component's own section is removed from the extra sections so its components are
            // not counted twice.
            var einbauteileNachher = GetEinbauteileNachher(einbauteil, bauteilTeilstrecke,
                alleTeilstrecken.Except(new[] { bauteilTeilstrecke }).ToArray()).ToArray();
            GetErsatzBauteilMitProbenahme(einbauteil, einbauteileNachher, out zuErsetzendesVentil, out ersatzSymbolId);
            return alleTeilstrecken;
        }

        /// <summary>
        /// Same as CreateExceptionParametersEinbauteileNachher, but searches the components before
        /// einbauteil.
        /// </summary>
        protected Teilstrecke[] CreateExceptionParametersEinbauteileVorher(TeilstreckenValidationResult[] teilstreckenValidationResults,
            Einbauteil einbauteil,
            out Teilstrecke bauteilTeilstrecke, out IRohrnetzBauteil zuErsetzendesVentil, out string ersatzSymbolId)
        {
            var alleTeilstrecken = teilstreckenValidationResults
                .Where(r => !r.Success)
                .SelectMany(r => r.Teilstrecken).Distinct().ToArray();
            bauteilTeilstrecke = teilstreckenValidationResults.First().Teilstrecken.First();
            var einbauteileVorher = GetEinbauteileVorher(einbauteil, bauteilTeilstrecke,
                alleTeilstrecken.Except(new[] { bauteilTeilstrecke }).ToArray()).ToArray();
            GetErsatzBauteilMitProbenahme(einbauteil, einbauteileVorher, out zuErsetzendesVentil, out ersatzSymbolId);
            return alleTeilstrecken;
        }
    }
}
