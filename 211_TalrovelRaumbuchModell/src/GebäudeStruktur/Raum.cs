/*
 * Models a room identified by its room number. It holds area, head count, an architect's number,
 * notes and a set of room requirement ids. Requirement ids can only be changed within the
 * assembly, and the set ignores duplicates.
 */
using Talrovel.Raumbuch.Modell.DDD;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Raumbuch.Modell.GebäudeStruktur
{
    public class Raum : Entity<RaumNummer>
    {
        private readonly HashSet<Guid> _raumanforderungsIds = new HashSet<Guid>();

        internal Raum(RaumNummer raumNummer, string name) : base(raumNummer)
        {
            Name = name;
        }

        public string Name { get; set; }

        public double FlächeInQuadratMeter { get; set; }

        public int PersonenAnzahl { get; set; }

        public string? RaumNummerArchitekt { get; set; }
        public string? Notizen { get; set; }

        public IEnumerable<Guid> RaumanforderungsIds => _raumanforderungsIds;

        internal void EntferneRaumanforderungsId(Guid id)
        {
            _raumanforderungsIds.Remove(id);
        }

        internal void FügeRaumanforderungsIdHinzu(Guid id)
        {
            _raumanforderungsIds.Add(id);
        }

        /// <summary>
        /// Name, architect number and notes come from the caller, while area and head count are
        /// taken from this room. The requirement ids are added one by one to the copy's own set, so
        /// later changes to either room do not affect the other.
        /// </summary>
        internal Raum ErzeugeKopieMitNeuerRaumNummer(RaumNummer raumNummer, string name, string? raumNummerArchitekt, string? notizen)
        {
            var newRaum = new Raum(raumNummer, name)
            {
                PersonenAnzahl = PersonenAnzahl,
                FlächeInQuadratMeter = FlächeInQuadratMeter,
                RaumNummerArchitekt = raumNummerArchitekt,
                Notizen = notizen
            };

            foreach (var raumanforderungsId in RaumanforderungsIds)
            {
                newRaum.FügeRaumanforderungsIdHinzu(raumanforderungsId);
            }

            return newRaum;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
