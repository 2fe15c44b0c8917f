/*
 * Represents a group of analysis results with an id, an optional sort value and an optional color.
 * Groups are ordered through the non-generic IComparable.
 */
using System;
using SysIO = System.Windows.Media;

namespace Talrovel.Common.Services.Contracts.Analyse
{
    public class AnalyseGruppe : IComparable
    {
        /// <summary>
        /// Ein Wert der für die Sortierung der Gruppen herangezogen wird. Alle anderen
        /// Elemente der eigentlichen Analyse erhalten die Metainformation der Gruppe.
        /// </summary>
        public double? SortableValue { get; set; }
        /// <summary>
        /// Die Gruppen-Id wird für die Sortierung der Gruppen benutzt.
        /// </summary>
        public string GruppenId { get; }

        /// <summary>
        /// Die Farbe die dieser Gruppe zugewiesen wird.
        /// </summary>
        public SysIO.Color? Color { get; set; }

        public AnalyseGruppe(string gruppenId)
        {
            GruppenId = gruppenId;
        }

        /// <summary>
        /// Returns -1 for anything that is not an AnalyseGruppe, including null. When this group
        /// and the other group have a SortableValue, the groups compare numerically, so 2.5 comes before 10. Otherwise
        /// the ids compare case-insensitively in the current culture, so "b" and "B" compare as
        /// equal.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (!(obj is AnalyseGruppe x))
                return -1;

            if (SortableValue.HasValue && x.SortableValue.HasValue)
                return SortableValue.Value.CompareTo(x.SortableValue.Value);

            return string.Compare(GruppenId, x.GruppenId, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
