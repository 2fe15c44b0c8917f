/*
 * Holds one immutable simultaneity entry: an id, a flag marking it as the standard entry, a
 * numeric drain factor and a display text. Convert copies these four values unchanged into a
 * GleichzeitigkeitOptionen. Equality and hashing use only the id, so two entries with the same id
 * but different factors count as equal.
 */
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using System;

namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model
{
    [Serializable]
    public class Gleichzeitigkeit
    {
        public Gleichzeitigkeit(string abflusskennzahlId, bool istStandardGleichzeitigkeit, double abflusskennzahl, string descriptionDisplayText)
        {
            AbflusskennzahlId = abflusskennzahlId;
            IstStandardGleichzeitigkeit = istStandardGleichzeitigkeit;
            Abflusskennzahl = abflusskennzahl;
            DescriptionDisplayText = descriptionDisplayText;
        }

        public double Abflusskennzahl
        {
            get;
        }

        public string AbflusskennzahlId
        {
            get;
        }
        public string DescriptionDisplayText
        {
            get;
        }
        public bool IstStandardGleichzeitigkeit
        {
            get;
        }

        public GleichzeitigkeitOptionen Convert() => new GleichzeitigkeitOptionen(AbflusskennzahlId, IstStandardGleichzeitigkeit, Abflusskennzahl, DescriptionDisplayText);

        public override bool Equals(object obj)
        {
            var other = obj as Gleichzeitigkeit;
            if (other == null)
            {
                return false;
            }

            // Only the id is compared. A null id on this instance makes the call throw, while a
            // null id on the other entry just gives false.
            return AbflusskennzahlId.Equals(other.AbflusskennzahlId);
        }

        public override int GetHashCode() => AbflusskennzahlId.GetHashCode();
        /// <summary>
        /// The factor is shown with one decimal place in the current culture, so a factor of 0.5
        /// with id "A" reads "K 0.5 - A".
        /// </summary>
        public override string ToString() => string.Format("K {0:F1} - {1}", Abflusskennzahl, AbflusskennzahlId);
    }
}
