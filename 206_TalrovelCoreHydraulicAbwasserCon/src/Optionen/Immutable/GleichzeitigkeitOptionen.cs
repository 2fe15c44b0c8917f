/*
 * One simultaneity choice: an id, the discharge coefficient K, a standard flag and a display text.
 * Equality and hash code use AbflusskennzahlId alone. ToString picks its label source from the
 * standard flag, and DescriptionDisplayText is not used there.
 */
using System;

using Talrovel.Core.Hydraulic.Abwasser.Contracts.Properties;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    public class GleichzeitigkeitOptionen
    {
        public GleichzeitigkeitOptionen(string abflusskennzahlId, bool istStandardGleichzeitigkeit, double abflusskennzahl, string descriptionDisplayText)
        {
            AbflusskennzahlId = abflusskennzahlId;
            IstStandardGleichzeitigkeit = istStandardGleichzeitigkeit;
            Abflusskennzahl = abflusskennzahl;
            DescriptionDisplayText = descriptionDisplayText;
        }

        public string AbflusskennzahlId { get; }

        /// <summary>
        /// Gibt an, wie viele Einheiten nach der Norm durch einen Spitzenwert vertreten werden sollen.
        /// </summary>
        public double Abflusskennzahl { get; }
        public bool IstStandardGleichzeitigkeit { get; }
        public string DescriptionDisplayText { get; }

        /// <inheritdoc />
        public override string ToString()
        {
            // Standard entries turn their id into a localized name through
            // StandardGleichzeitigkeitUtils; other entries show the raw id. F1 rounds to one
            // decimal. For example, K 0.71 with custom id "B" gives "K 0.7 - B".
            return IstStandardGleichzeitigkeit
                ? $"K {Abflusskennzahl:F1} - {StandardGleichzeitigkeitUtils.GetDisplayNameFromId(AbflusskennzahlId)}"
                : $"K {Abflusskennzahl:F1} - {AbflusskennzahlId}";
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            var other = obj as GleichzeitigkeitOptionen;
            if (other is null)
            {
                return false;
            }

            // Throws NullReferenceException if this instance's AbflusskennzahlId is null.
            return AbflusskennzahlId.Equals(other.AbflusskennzahlId);
        }

        public override int GetHashCode()
        {
            return AbflusskennzahlId.GetHashCode();
        }
    }
}
