/*
 * Models the room book as the root of the structure, owning its buildings in a dictionary keyed by
 * building id. It creates and looks up buildings, finds free numbers, makes deep copies and
 * re-keys buildings, and checks whether a location code points to an existing room. Re-keying
 * builds a new building that takes over the same floor objects.
 */
using Talrovel.Raumbuch.Modell.DDD;
using Talrovel.Raumbuch.Modell.Utils;
using System.Collections;

namespace Talrovel.Raumbuch.Modell.GebäudeStruktur
{
    public class Raumbuch : Entity<string>
    {
        public Raumbuch(string id) : base(id)
        {
        }

        private readonly Dictionary<int, Gebäude> _gebäude = new Dictionary<int, Gebäude>();

        public IEnumerable<Gebäude> Gebäude => _gebäude.Values;

        public void EntferneGebäude(int gebäudeId)
        {
            _gebäude.Remove(gebäudeId);
        }

        public Gebäude ErstelleGebäude(int id, string name)
        {
            var gebäude = new Gebäude(id, name);
            // Duplicate ids make the dictionary throw ArgumentException.
            _gebäude.Add(id, gebäude);
            return gebäude;
        }

        public Gebäude? SucheGebäude(int id)
        {
            if (!_gebäude.TryGetValue(id, out var gebäude))
            {
                return null;
            }

            return gebäude;
        }

        public bool ExistiertGebäude(int id)
        {
            return _gebäude.ContainsKey(id);
        }

        /// <summary>
        /// Checks building, floor and room in turn and returns false at the first missing level.
        /// For example, a code whose building exists but whose floor does not yields false without
        /// looking at rooms.
        /// </summary>
        public bool ExistiertRaum(Ortskennzeichnungssystem.Ortskennzeichnung ortskennzeichnung)
        {
            if (!ExistiertGebäude(ortskennzeichnung.GebäudeId))
            {
                return false;
            }

            var gebäude = SucheGebäude(ortskennzeichnung.GebäudeId);
            if (gebäude != null && !gebäude.ExistiertGeschoss(ortskennzeichnung.GeschossId))
            {
                return false;
            }

            var geschoss = gebäude?.SucheGeschoss(ortskennzeichnung.GeschossId);
            if (geschoss == null || !geschoss.ExistiertRaum(ortskennzeichnung.RaumNummer))
            {
                return false;
            }

            return true;
        }

        public Gebäude ErsetzeGebäudeDurchKopieMitNeuerId(Gebäude source, int neueGebäudeNummer)
        {
            // The same id returns the building unchanged. Otherwise, codes built with the old id
            // no longer resolve after the swap.
            if (source.Id == neueGebäudeNummer)
            {
                return source;
            }

            if (ExistiertGebäude(neueGebäudeNummer))
            {
                throw new InvalidOperationException($"Doppelte Gebäude-Id: '{neueGebäudeNummer}'");
            }

            var neueSource = source.ErsetzeGebäude(neueGebäudeNummer);
            // Adding before removing means a failed add keeps the old building.
            _gebäude.Add(neueGebäudeNummer, neueSource);
            _gebäude.Remove(source.Id);

            return neueSource;
        }

        public int ErzeugeNeueGebäudeNummer(int defaultNummer)
        {
            var belegte = _gebäude.Select(r => r.Key);
            return NummernGenerator.ErzeugeNeueNummer(belegte, defaultNummer, val => val + 1);
        }

        public Gebäude ErzeugeGebäudeKopie(Gebäude source, int neueGebäudeNummer)
        {
            if (ExistiertGebäude(neueGebäudeNummer))
            {
                throw new InvalidOperationException($"Doppelte Gebäude-Id: '{neueGebäudeNummer}'");
            }

            // The source name is kept, and floors and rooms are copied with their ids.
            var neueSource = source.ErzeugeKopie(neueGebäudeNummer, source.Name);
            _gebäude.Add(neueGebäudeNummer, neueSource);
            return neueSource;
        }
    }
}
