/*
 * Models a floor that owns its rooms in a dictionary keyed by room number. The building pattern
 * repeats one level down: rooms are created, looked up and copied with all their data, and a
 * re-keyed floor takes over the same room objects. Default floor names are derived from the floor
 * number.
 */
using Talrovel.Raumbuch.Modell.DDD;
using Talrovel.Raumbuch.Modell.Utils;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Raumbuch.Modell.GebäudeStruktur
{
    public class Geschoss : Entity<int>
    {
        public static readonly RaumNummer DefaultRaumNummer = new RaumNummer(1);

        internal Geschoss(int id, string name) : base(id)
        {
            Name = name;
        }

        public string Name { get; set; }

        private readonly Dictionary<RaumNummer, Raum> _räume = new Dictionary<RaumNummer, Raum>();

        public IEnumerable<Raum> Räume => _räume.Values;

        public void EntferneRaum(RaumNummer raumNummer)
        {
            _räume.Remove(raumNummer);
        }

        public Raum ErstelleRaum(RaumNummer raumNummer, string name)
        {
            var raum = new Raum(raumNummer, name);
            _räume.Add(raumNummer, raum);
            return raum;
        }

        public Raum ErstelleRaumKopie(Raum source, RaumNummer neueRaumNummer)
        {
            // Name, architect number and notes are passed on unchanged. If the number is taken,
            // the add throws and the copy is discarded.
            var raum = source.
                ErzeugeKopieMitNeuerRaumNummer(neueRaumNummer, source.Name, source.RaumNummerArchitekt, source.Notizen);
            _räume.Add(neueRaumNummer, raum);
            return raum;
        }

        public Raum? SucheRaum(RaumNummer raumNummer)
        {
            if (!_räume.TryGetValue(raumNummer, out var raum))
            {
                return null;
            }

            return raum;
        }

        public bool ExistiertRaum(RaumNummer raumNummer)
        {
            return _räume.ContainsKey(raumNummer);
        }

        public RaumNummer ErzeugeNeueRaumNummer(RaumNummer? defaultNummer = null)
        {
            defaultNummer ??= DefaultRaumNummer;
            var räume = _räume.Select(r => r.Key);

            // The increment drops any suffix. With rooms 001, 002-a and 003 and default 001, 001
            // is taken; 002 then compares below 002-a because a missing suffix sorts first, so 002
            // is returned.
            return NummernGenerator.ErzeugeNeueNummer(räume, defaultNummer, val => new RaumNummer(val.Nummer + 1));
        }

        public override string ToString()
        {
            return Name;
        }

        internal Geschoss ErsetzeGeschoss(int neueGeschossNummer)
        {
            var neuesGeschoss = new Geschoss(neueGeschossNummer, Name);
            foreach (var raum in Räume)
            {
                // Rooms are shared with the old floor, not copied.
                neuesGeschoss._räume.Add(raum.Id, raum);
            }

            return neuesGeschoss;
        }

        public Geschoss ErzeugeKopie(int neueGeschossNummer, string kopieName)
        {
            var neueGeschoss = new Geschoss(neueGeschossNummer, kopieName);
            foreach (var raum in Räume)
            {
                neueGeschoss.ErstelleRaumKopie(raum, raum.Id);
            }

            return neueGeschoss;
        }

        public static string ErzeugeDefaultGeschossName(int geschossNummer)
        {
            if (geschossNummer < 0)
            {
                // The number is negated, so -2 reads "2. UG"; 0 gives "EG" and 3 gives "3. OG".
                return $"{-geschossNummer}. UG";
            }
            else if (geschossNummer == 0)
            {
                return "EG";
            }

            return $"{geschossNummer}. OG";
        }
    }

}
