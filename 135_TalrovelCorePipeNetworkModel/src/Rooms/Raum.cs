/*
 * Immutable room record whose string id is shown in a normalized form: a leading room number is
 * padded to three digits and any dash-separated suffix is kept.
 */
namespace Talrovel.Core.PipeNetwork.Model.Rooms
{
    using System;
    using System.Linq;

    public class Raum
    {
        public string Id { get; }

        public string FormattedId => GetFormattedId(this.Id);

        public string Name { get; }

        public Raum(string id, string name)
        {
            this.Id = id;
            this.Name = name;
        }

        public override string ToString()
        {
            return this.Name + " (" + this.FormattedId + ")";
        }

        public static string GetFormattedId(string raumId)
        {
            // Ids that are blank or do not start with an integer are shown unchanged, for example
            // "A12" or "-12", where the part before the first dash is empty.
            if (!TryExtractRaumbuchRaumNummer(raumId, out var raumNummer, out var erweiterung)) return raumId;

            if (string.IsNullOrEmpty(erweiterung)) return string.Format("{0:000}", raumNummer);

            // Example: "12-a-b" parses to number 12 and suffix "a-b", giving "012-a-b"; "5" gives
            // "005".
            return string.Format("{0:000}", raumNummer) + "-" + erweiterung;
        }

        private static bool TryExtractRaumbuchRaumNummer(string input, out int raumNummer, out string erweiterung)
        {
            raumNummer = 0;
            erweiterung = null;
            if (string.IsNullOrWhiteSpace(input)) return false;

            var elems = input.Split('-');
            // Only the text before the first dash must parse; the number is an int, so overflowing
            // digits fail and leave the id unchanged.
            if(!int.TryParse(elems[0], out raumNummer)) return false;

            if (elems.Length > 1)
            {
                // The suffix starts empty, so "12-" yields an empty suffix and formats as plain
                // "012".
                erweiterung = string.Empty;

                foreach (var elem in elems.Skip(1))
                {
                    if (!string.IsNullOrEmpty(erweiterung))
                        erweiterung += "-";
                    erweiterung += elem;
                }
            }

            return true;
        }
    }
}
