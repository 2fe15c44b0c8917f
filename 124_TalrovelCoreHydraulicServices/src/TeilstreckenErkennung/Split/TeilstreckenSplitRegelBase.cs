/*
 * Splits pipe sections along flow paths and then gives each resulting section an orientation.
 * Split copies every flow path's sections into a mutable chain and lets the injected
 * FließwegSplitRegel split each chain. Every split section is then replaced in all chains and in
 * the overall list, and new flow paths are built from the chains. The orientations of the built-in
 * parts are computed once before splitting and reused afterwards. A section's orientation is the
 * common direction of its parts. When messages are enabled, sections that appear only after
 * splitting are reported as a fatal error.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Services;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split
{
    public abstract class TeilstreckenSplitRegelBase
    {
        /// <summary>
        /// Null when message generation is off; the code checks for null before it reports
        /// anything.
        /// </summary>
        protected readonly IMessageCollection MessageCollection;
        /// <summary>
        /// Static, so it applies to every rule instance created afterwards.
        /// </summary>
        private static bool _generateMessages;

        protected TeilstreckenSplitRegelBase(IMessageCollection messageCollection)
        {
            MessageCollection = _generateMessages ? messageCollection : null;
        }

        public static StreckenOrientierungsTyp BerechneTeilstreckenOrientierungsTyp(Teilstrecke teilstrecke)
        {
            // A section counts as ventilated when any incoming section of its design case carries
            // air. This flag feeds the orientation of each part.
            bool hatEingehendeLüftung = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Any(ts => ts.Medium == Medium.Luft);
            return BerechneTeilstreckenOrientierungsTyp(FließwegSplitRegel.GetRelevanteEinbauteile(teilstrecke)
                .Select(eb => new EinbauteilOrientierung(eb, teilstrecke.AuslegungsFließrichtung, hatEingehendeLüftung).Typ).ToArray());
        }

        protected static StreckenOrientierungsTyp BerechneTeilstreckenOrientierungsTyp(
            StreckenOrientierungsTyp[] einbauteilOrientierungen)
        {
            // Unbestimmt entries are ignored unless every entry is Unbestimmt. Example:
            // [Unbestimmt, VertikalRunter, Unbestimmt] gives VertikalRunter, while [Horizontal,
            // VertikalHoch] is mixed and gives Unbestimmt.
            StreckenOrientierungsTyp teilstreckenOrientierung;

            // Checked first, because an array of only Unbestimmt would also pass the checks below.
            // An empty array lands here too, since All is true when there are no elements.
            if (einbauteilOrientierungen.All(o => o == StreckenOrientierungsTyp.Unbestimmt))
            {
                teilstreckenOrientierung = StreckenOrientierungsTyp.Unbestimmt;
            }
            else if (
                einbauteilOrientierungen.All(o => o == StreckenOrientierungsTyp.VertikalRunter ||
                                                  o == StreckenOrientierungsTyp.Unbestimmt))
            {
                teilstreckenOrientierung = StreckenOrientierungsTyp.VertikalRunter;
            }
            else if (
                einbauteilOrientierungen.All(o => o == StreckenOrientierungsTyp.VertikalHoch ||
                                                  o == StreckenOrientierungsTyp.Unbestimmt))
            {
                teilstreckenOrientierung = StreckenOrientierungsTyp.VertikalHoch;
            }
            else if (
                einbauteilOrientierungen.All(o => o == StreckenOrientierungsTyp.Horizontal ||
                                                  o == StreckenOrientierungsTyp.Unbestimmt))
            {
                teilstreckenOrientierung = StreckenOrientierungsTyp.Horizontal;
            }
            else
            {
                // Determined parts point in different directions.
                teilstreckenOrientierung = StreckenOrientierungsTyp.Unbestimmt;
            }

            return teilstreckenOrientierung;
        }
    }

    public abstract class TeilstreckenSplitRegel<TFließwegSplitRegel> : TeilstreckenSplitRegelBase
        where TFließwegSplitRegel : FließwegSplitRegel
    {
        private readonly TFließwegSplitRegel _fließwegSplitRegel;

        protected TeilstreckenSplitRegel(TFließwegSplitRegel fließwegSplitRegel, IMessageCollection messageCollection) : base(messageCollection)
        {
            _fließwegSplitRegel = fließwegSplitRegel;
        }

        public IEnumerable<GesamtFließweg> Split(IEnumerable<GesamtFließweg> fließwege,
            Teilstrecke[] unsplittedTeilstrecken, out Teilstrecke[] splittedTeilstrecken)
        {
            // Each chain is a new list, so splitting can insert and remove without touching the
            // flow path's own collection. Every flow path must be a BasisFließweg, or the cast
            // throws.
            var teilstreckenKetten =
                fließwege.Select(fw => new List<Teilstrecke>(((BasisFließweg) fw).Teilstrecken)).ToArray();
            // Working copy: the caller's array stays unchanged, and the result comes back through
            // the out parameter.
            var alleTeilstrecken = new List<Teilstrecke>(unsplittedTeilstrecken);

            SplitTeilstreckenUndBestimmeOrientierung(teilstreckenKetten, alleTeilstrecken);

            splittedTeilstrecken = alleTeilstrecken.ToArray();
            // Lazy: new flow paths are created each time the result is enumerated, from the chains
            // as they stand after splitting.
            return teilstreckenKetten.Select(k => ErzeugeGesamtFließweg(k, suffix: null));
        }

        internal void SplitTeilstreckenUndBestimmeOrientierung(
            IEnumerable<List<Teilstrecke>> teilstreckenKetten,
            List<Teilstrecke> alleTeilstrecken)
        {
            // Materialized once, because every replacement walks all chains and must change the
            // same list instances.
            var teilstreckenKettenArray = teilstreckenKetten as List<Teilstrecke>[] ?? teilstreckenKetten.ToArray();

            // Computed before any split and keyed by part, so split pieces that hold the same
            // parts reuse these results. Add throws if one part is relevant to two sections.
            var einbauteileOrientierung = new Dictionary<Einbauteil, EinbauteilOrientierung>();
            foreach (Teilstrecke teilstrecke in alleTeilstrecken)
            {
                bool hatEingehendeLüftung = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Any(ts => ts.Medium == Medium.Luft);
                foreach (Einbauteil einbauteil in FließwegSplitRegel.GetRelevanteEinbauteile(teilstrecke))
                    einbauteileOrientierung.Add(einbauteil, new EinbauteilOrientierung(einbauteil, teilstrecke.AuslegungsFließrichtung, hatEingehendeLüftung));
            }

            // Snapshot of the sections before splitting, taken only when messages will be
            // reported.
            var alteTeilstrecken = MessageCollection != null ? alleTeilstrecken.ToHashSet() : null;
            foreach (List<Teilstrecke> kette in teilstreckenKettenArray)
            {
                // Maps each section of this chain that was split to its replacement pieces.
                IDictionary<Teilstrecke, Teilstrecke[]> gesplitteteTeilstrecken =
                    _fließwegSplitRegel.SplitFließweg(kette, einbauteileOrientierung);

                // Replacing in all chains keeps a section shared by several flow paths consistent,
                // so later chains already see the pieces.
                foreach (KeyValuePair<Teilstrecke, Teilstrecke[]> pair in gesplitteteTeilstrecken)
                    ErsetzeTeilstrecke(pair.Key, pair.Value, teilstreckenKettenArray, alleTeilstrecken);

                // Hook for derived rules, called once per chain after its replacements.
                OnErsetzeTeilstrecken(gesplitteteTeilstrecken);
            }

            // Einspeisende Strecken, welche nicht Teil eines Fließwegs sind (beispielsweise keine Kollektoren verbunden sind) ergeben nun beim betrachten aller Teilstrecken die Neuerzeugung als hinzgefügte.
            if (alteTeilstrecken != null)
            {
                // Sections that are now in the list but not in the snapshot were created by
                // splitting.
                var hinzugefügteTeilstrecken = alleTeilstrecken.Where(ts => !alteTeilstrecken.Contains(ts)).ToArray();
                if (hinzugefügteTeilstrecken.Any())
                {
                    this.MessageCollection.Add(new InvalidTeilstreckenException(hinzugefügteTeilstrecken,
                        DitaTextFactory.DurchSplitErzeugteTeilstrecken(hinzugefügteTeilstrecken.Length.ToString()))
                    , Messages.Contracts.MessageLevel.FatalError);
                }
            }

            // Runs after all chains are split, so the final pieces get orientations. Every
            // relevant part must have an entry from the pass before splitting, or the lookup
            // throws.
            SetzeTeilstreckenOrientierungsTyp(alleTeilstrecken, einbauteileOrientierung);
        }

        /// <summary>
        /// Does nothing by default.
        /// </summary>
        protected virtual void OnErsetzeTeilstrecken(IDictionary<Teilstrecke, Teilstrecke[]> gesplitteteTeilstrecken)
        {
        }

        private void SetzeTeilstreckenOrientierungsTyp(IEnumerable<Teilstrecke> alleTeilstrecken,
            IDictionary<Einbauteil, EinbauteilOrientierung> einbauteileOrientierung)
        {
            foreach (Teilstrecke teilstrecke in alleTeilstrecken)
            {
                var einbauteilOrientierungen = FließwegSplitRegel.GetRelevanteEinbauteile(teilstrecke)
                    .Select(eb => einbauteileOrientierung[eb].Typ)
                    .ToArray();

                // Overwrites any orientation set earlier.
                teilstrecke.OrientierungsTyp = BerechneTeilstreckenOrientierungsTyp(einbauteilOrientierungen);
            }
        }

        private void ErsetzeTeilstrecke(Teilstrecke teilstrecke, Teilstrecke[] neueTeilstrecken,
            IEnumerable<List<Teilstrecke>> teilstreckenKettenArray, List<Teilstrecke> alleTeilstrecken)
        {
            foreach (List<Teilstrecke> kette in teilstreckenKettenArray)
                kette.Replace(teilstrecke, neueTeilstrecken);

            alleTeilstrecken.Replace(teilstrecke, neueTeilstrecken);
        }

        /// <summary>
        /// Virtual, so derived rules can build flow paths differently; Split always passes a null
        /// suffix.
        /// </summary>
        public virtual GesamtFließweg ErzeugeGesamtFließweg(IEnumerable<Teilstrecke> teilstrecken, string suffix)
        {
            return new GesamtFließweg(teilstrecken, suffix);
        }
    }

    public static class ListExtensions
    {
        /// <summary>
        /// Replaces only the first occurrence found by IndexOf and keeps the new elements at its
        /// position. Example: [A, B, C] with B replaced by [B1, B2] becomes [A, B1, B2, C]. A
        /// missing element leaves the list unchanged.
        /// </summary>
        public static void Replace<T>(this List<T> list, T elementToReplace, IEnumerable<T> newElements)
        {
            int index = list.IndexOf(elementToReplace);
            if (index >= 0)
            {
                list.RemoveAt(index);
                list.InsertRange(index, newElements);
            }
        }
    }
}
