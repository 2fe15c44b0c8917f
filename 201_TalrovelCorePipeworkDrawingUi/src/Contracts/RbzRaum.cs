/*
 * Holds a room with a string id, name and RaumNummerArchitekt, and normalises ids of the form
 * number-suffix for display, padding the number to three digits. GetFormattedId relies on the
 * private parser, which splits on dashes and reports failure when the leading part is not an
 * integer. In that case the id passes through unchanged.
 */
namespace Talrovel.Core.Pipework.Drawing.Ui.Contracts
{
    public class RbzRaum
    {
        #region Public Constructors

        public RbzRaum(string id, string name, string raumNummerArchitekt)
        {
            Id = id;
            Name = name;
            RaumNummerArchitekt = raumNummerArchitekt;
        }

        #endregion Public Constructors

        #region Public Properties

        public string FormattedId
        {
            get
            {
                return GetFormattedId(Id);
            }
        }

        public string Id { get; }

        public string Name { get; }

        public string RaumNummerArchitekt { get; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Parse failure returns the input as is, so "A12", blank or null ids come back untouched;
        /// otherwise "7" gives "007" and "12-b" gives "012-b".
        /// </summary>
        public static string GetFormattedId(string raumId)
        {
            if (!TryExtractRaumbuchRaumNummer(raumId, out int raumNummer, out string raumNummerErweiterung))
            {
                return raumId;
            }

            // A trailing dash with nothing after it, as in "7-", leaves an empty suffix, so the
            // result is plain "007" with the dash dropped.
            if (string.IsNullOrEmpty(raumNummerErweiterung))
            {
                return string.Format("{0:000}", raumNummer);
            }

            return string.Format("{0:000}", raumNummer) + "-" + raumNummerErweiterung;
        }

        public override string ToString()
        {
            return Name + " (" + FormattedId + ")";
        }

        #endregion Public Methods

        #region Private Methods

        private static bool TryExtractRaumbuchRaumNummer(string input, out int raumNummer, out string? erweiterung)
        {
            raumNummer = 0;
            erweiterung = null;

            if (string.IsNullOrWhiteSpace(input))
            {
                return false;
            }

            string[] parts = input.Split('-');
            // A leading dash leaves parts[0] empty, so "-3" fails here and is returned unformatted
            // rather than read as negative.
            if (!int.TryParse(parts[0], out raumNummer))
            {
                return false;
            }

            if (parts.Length > 1)
            {
                erweiterung = string.Empty;

                foreach (string part in parts.Skip(1))
                {
                    // A separator is added only once the suffix is non-empty, so empty parts at
                    // the start collapse: "7--a" yields suffix "a", while "7-a--b" keeps "a--b".
                    if (!string.IsNullOrEmpty(erweiterung))
                    {
                        erweiterung += "-";
                    }

                    erweiterung += part;
                }
            }

            return true;
        }

        #endregion Private Methods
    }
}
