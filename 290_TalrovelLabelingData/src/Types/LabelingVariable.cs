using System;

namespace Talrovel.Labeling.Data.Types
{
    /// <summary>
    /// Jede Beschriftung (Variable) hat im Dialog einen Name und eine Beschreibung.
    /// </summary>
    public class LabelingVariable : IComparable
    {
        #region -- constructor --

        public LabelingVariable(string propertyName, string description, string format)
        {
            PropertyName = propertyName;
            FormatString = format ?? "0";
            Description = ComputeDescription(description);
        }

        #endregion

        /// <summary>
        /// Liest die Kurzbeschreibung der Beschriftung.
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Liest den Formatstring für die Darstellung des Wertes des Merkmals in der Beschriftung.
        /// </summary>
        public string FormatString { get; }

        /// <summary>
        /// Liest den eindeutigen Namen der Beschriftung, welcher als Merkmalsname in 
        /// den Objekten (Bauteilen) verwendet wird.
        /// </summary>
        public string PropertyName { get; }

        #region IComparable Implementation

        public int CompareTo(object obj)
        {
            if (obj is not LabelingVariable value)
            {
                return -1;
            }

            return string.Compare(Description, value.Description, StringComparison.CurrentCulture);
        }

        #endregion

        public override bool Equals(object obj)
        {
            if (obj is not LabelingVariable value)
            {
                return false;
            }

            return PropertyName.Equals(value.PropertyName);
        }

        public override int GetHashCode()
        {
            return PropertyName.GetHashCode();
        }

        /// <summary>
        /// Gibt die Beschreibung in einem für die Darstellung in einer ComboBox
        /// geeigneten Text zurück.
        /// </summary>
        /// <returns>Gibt die Beschreibung in einem für die Darstellung in einer ComboBox.</returns>
        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// Entfernt die Längeninformationen aus dem Beschriftungsnamen, wenn
        /// diese Informationen nicht für die Identifizierung der Beschriftung benötigt
        /// werden.
        /// </summary>
        private string ComputeDescription(string description)
        {
            var sindex = description.IndexOf(" (", StringComparison.InvariantCulture);

            if (sindex > 0)
            {
                if (!description.Substring(sindex).StartsWith(" (Dbg)"))
                {
                    return description.Substring(0, sindex);
                }
            }

            return description;
        }
    }
}
