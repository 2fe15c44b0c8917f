/*
 * Models a building that owns its floors in a dictionary keyed by floor id. Floors can be created,
 * removed, looked up, numbered, copied deeply or re-keyed. Re-keying builds a new floor object
 * that takes over the same room objects, while copying duplicates every room. After re-keying,
 * callers must switch to the returned object, because it is not the one they passed in.
 */
using Talrovel.Raumbuch.Modell.DDD;
using Talrovel.Raumbuch.Modell.Utils;
using System.Collections;

namespace Talrovel.Raumbuch.Modell.GebäudeStruktur
{
    public class Gebäude : Entity<int>
    {
        private readonly Dictionary<int, Geschoss> _geschosse = new Dictionary<int, Geschoss>();

        internal Gebäude(int id, string name) : base(id)
        {
            Name = name;
        }

        /// <summary>
        /// The order follows the dictionary, not the floor ids.
        /// </summary>
        public IEnumerable<Geschoss> Geschosse => _geschosse.Values;

        public string Name { get; set; }

        public void EntferneGeschoss(int geschossId)
        {
            _geschosse.Remove(geschossId);
        }

        public Geschoss ErstelleGeschoss(int id, string name)
        {
            var geschoss = new Geschoss(id, name);
            // The dictionary throws ArgumentException when the id is already taken.
            _geschosse.Add(id, geschoss);
            return geschoss;
        }

        public Geschoss ErsetzeGeschossDurchKopieMitNeuerId(Geschoss source, int neueGeschossNummer)
        {
            if (source.Id == neueGeschossNummer)
            {
                return source;
            }

            if (ExistiertGeschoss(neueGeschossNummer))
            {
                throw new InvalidOperationException($"Doppelte Geschoss-Id: '{neueGeschossNummer}'");
            }

            var neueGeschossSource = source.ErsetzeGeschoss(neueGeschossNummer);
            // Adding before removing means a failed add leaves the old floor in place.
            _geschosse.Add(neueGeschossNummer, neueGeschossSource);
            _geschosse.Remove(source.Id);

            return neueGeschossSource;
        }

        public Geschoss? SucheGeschoss(int id)
        {
            if (!_geschosse.TryGetValue(id, out var geschoss))
            {
                return null;
            }

            return geschoss;
        }

        public bool ExistiertGeschoss(int id)
        {
            return _geschosse.ContainsKey(id);
        }

        public int ErzeugeNeueGeschossNummer(int defaultGeschossNummer)
        {
            // With floors -1, 0, 1 and 2 and default 1 this returns 3; with default -3 it returns
            // -3.
            return NummernGenerator.ErzeugeNeueNummer(_geschosse.Keys, defaultGeschossNummer, (val) => val + 1);
        }

        public override string ToString()
        {
            return Name;
        }

        internal Gebäude ErsetzeGebäude(int neueGebäudeNummer)
        {
            var neuesGebäude = new Gebäude(neueGebäudeNummer, Name);
            foreach (var geschoss in Geschosse)
            {
                // Floor objects are shared, not copied, so the old and new building see the same
                // floors.
                neuesGebäude._geschosse.Add(geschoss.Id, geschoss);
            }

            return neuesGebäude;
        }

        public Gebäude ErzeugeKopie(int neueGebäudeNummer, string name)
        {
            var neuesGebäude = new Gebäude(neueGebäudeNummer, name);
            foreach (var geschoss in Geschosse)
            {
                // Each floor keeps its id and name, and its rooms are copied in turn.
                neuesGebäude.ErzeugeGeschossKopie(geschoss, geschoss.Id);
            }

            return neuesGebäude;
        }

        public Geschoss ErzeugeGeschossKopie(Geschoss source, int neueGeschossNummer)
        {
            if (ExistiertGeschoss((neueGeschossNummer)))
            {
                throw new InvalidOperationException($"Doppelte Geschoss-Id: '{neueGeschossNummer}'");
            }

            var neueGeschossSource = source.ErzeugeKopie(neueGeschossNummer, source.Name);
            _geschosse.Add(neueGeschossNummer, neueGeschossSource);

            return neueGeschossSource;
        }

        public void ErstelleDefaultGeschosse()
        {
            // Produces "1. UG", "EG", "1. OG" and "2. OG". If one of these ids already exists, the
            // floors before it stay created and the call throws.
            var geschossIds = new int[]{ -1, 0, 1, 2};
            foreach (var geschossId in geschossIds)
            {
                var geschossName = Geschoss.ErzeugeDefaultGeschossName(geschossId);
                ErstelleGeschoss(geschossId, geschossName);
            }
        }
    }
}
