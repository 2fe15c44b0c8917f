using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Die Gründe, aus denen die Auslegung einer Teilstrecke ihre Nennweite gewählt hat. Gründe aus einem
    /// Iterationsschritt (<see cref="AddGrund"/>) und aus dem Backtracking werden je Schritt verworfen;
    /// Gründe, die die Auswahl auf ein Rohr eingeschränkt haben, und Hinweise gelten bis <see cref="ClearAll"/>.
    /// Ein Normverweis steht in eckigen Klammern am Ende eines Grundes, z. B. "... [DIN 1986-100 | Abs. 14.3.2]".
    /// </summary>
    [Serializable]
    public partial class AuslegungsGründe
    {
        private static readonly Regex NormVerweisMuster = new Regex(@"\s*\[[^\[\]]*\]");

        private readonly List<AuslegungsGrund> _gründe = new List<AuslegungsGrund>();

        public enum AuslegungsGrundArt
        {
            Iterativ,
            ReduzierungAuf1Rohr,
            Hinweis,
            Backtrack,
            // A reason that stays through the next iterations (110's circulation sizing keeps its minimum pipes)
            NichtIterativ,
        }

        [Serializable]
        public class AuslegungsGrund
        {
            public AuslegungsGrund(string text, AuslegungsGrundArt art, bool istEindeutigerGrund = false, bool isViolated = false)
            {
                Text = text;
                Art = art;
                IstEindeutigerGrund = istEindeutigerGrund;
                IsViolated = isViolated;
            }

            public string Text { get; }

            public AuslegungsGrundArt Art { get; }

            /// <summary>Der Grund hat die Nennweite bestimmt (nicht nur das kleinste verfügbare Rohr bestätigt).</summary>
            public bool IstEindeutigerGrund { get; }

            /// <summary>Die Anforderung des Grundes konnte nicht eingehalten werden.</summary>
            public bool IsViolated { get; }

            public override string ToString() => Text;
        }

        public IEnumerable<AuslegungsGrund> Gründe => _gründe;

        public void AddGrund(string grund, bool istEindeutigerGrund = false, bool isViolated = false) => Add(new AuslegungsGrund(grund, AuslegungsGrundArt.Iterativ, istEindeutigerGrund, isViolated));

        public void AddGrundFürReduzierungAuf1Rohr(string grund) => Add(new AuslegungsGrund(grund, AuslegungsGrundArt.ReduzierungAuf1Rohr, true));

        public void AddHinweis(string hinweis) => Add(new AuslegungsGrund(hinweis, AuslegungsGrundArt.Hinweis));

        public void AddBacktrackGrund(string grund) => Add(new AuslegungsGrund(grund, AuslegungsGrundArt.Backtrack));

        public void ClearAll() => _gründe.Clear();

        public void ClearIterativeGründe() => _gründe.RemoveAll(g => g.Art == AuslegungsGrundArt.Iterativ);

        public void ClearBacktrackGründe() => _gründe.RemoveAll(g => g.Art == AuslegungsGrundArt.Backtrack);

        /// <summary>
        /// Ersetzt die Gründe von <paramref name="ziel"/> durch diese und gibt <paramref name="ziel"/> zurück.
        /// </summary>
        public AuslegungsGründe CopyTo(AuslegungsGründe ziel)
        {
            ziel._gründe.Clear();
            ziel._gründe.AddRange(_gründe);
            return ziel;
        }

        /// <summary>
        /// Ersetzt die iterativen Gründe von <paramref name="ziel"/> durch die iterativen Gründe dieser Sammlung.
        /// </summary>
        public void CopyIterativeGründeTo(AuslegungsGründe ziel)
        {
            ziel.ClearIterativeGründe();
            ziel._gründe.AddRange(_gründe.Where(g => g.Art == AuslegungsGrundArt.Iterativ));
        }

        /// <summary>
        /// Die Normverweise der Gründe, ohne Klammern.
        /// </summary>
        public string NormVerweis => string.Join("; ", NormVerweisMuster.Matches(ToString()).Cast<Match>().Select(m => m.Value.Trim().Trim('[', ']').Trim()).Distinct());

        public string TextOhneNormVerweis => NormVerweisMuster.Replace(ToString(), string.Empty);

        /// <summary>
        /// Die Gründe, die die Nennweite bestimmt haben, vor den übrigen; jeder Text einmal.
        /// </summary>
        public override string ToString() =>
            string.Join(Environment.NewLine, _gründe.OrderBy(g => g.IstEindeutigerGrund ? 0 : 1).Select(g => g.Text).Where(t => !string.IsNullOrEmpty(t)).Distinct());

        private void Add(AuslegungsGrund grund)
        {
            if (!_gründe.Any(g => g.Text == grund.Text && g.Art == grund.Art))
            {
                _gründe.Add(grund);
            }
        }
    }
}
