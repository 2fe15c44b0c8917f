/*
 * Represents a room's location code as building, floor and room number joined by dots, built
 * either from its parts or by parsing a string.
 */
using Talrovel.Raumbuch.Modell.DDD;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;

namespace Talrovel.Raumbuch.Modell.Ortskennzeichnungssystem
{
    public class Ortskennzeichnung : ValueObject<string>
    {
        // gebäude-nr.geschoss-nr.raum-nr

        public Ortskennzeichnung(int gebäudeId, int geschossId, RaumNummer raumNummer) : base(
            CreateValueString(gebäudeId, geschossId, raumNummer))
        {
            GebäudeId = gebäudeId;
            GeschossId = geschossId;
            RaumNummer = raumNummer;
        }

        public static string CreateValueString(int gebäudeId, int geschossId, RaumNummer raumNummer)
        {
            // Building 1, floor -1 and room 5-a give "01.-1.005-a": zero prints as "00" and
            // negative values get no padding.
            return $"{gebäudeId:00;-0;00}.{geschossId:00;-0;00}.{raumNummer.Value}";
        }

        public int GebäudeId { get; }
        public int GeschossId { get; }
        public RaumNummer RaumNummer { get; }

        /// <summary>
        /// The raw string becomes the value unchanged, so "1.2.5" parses to the same parts as
        /// "01.02.005" but keeps its own text.
        /// </summary>
        public Ortskennzeichnung(string ortskennzeichnung) : base(ortskennzeichnung)
        {
            try
            {
                var splitted = ortskennzeichnung.Split('.');
                GebäudeId = int.Parse(splitted[0]);
                GeschossId = int.Parse(splitted[1]);
                var raumNummerSplitted = splitted[2].Split('-');
                var nummer = int.Parse(raumNummerSplitted[0]);
                var erweiterung = raumNummerSplitted?.Length > 1 ? raumNummerSplitted[1] : null;
                RaumNummer = new RaumNummer(nummer, erweiterung);
            }
            catch
            {
                throw new ArgumentException("Ungültige Ortskennzeichnung");
            }
        }
    }
}
