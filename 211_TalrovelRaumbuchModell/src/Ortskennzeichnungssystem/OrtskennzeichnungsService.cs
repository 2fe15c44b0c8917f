/*
 * Translates between a room object and its location code within one room book: forward by scanning
 * all buildings and floors, backward through three keyed lookups.
 */
using Talrovel.Raumbuch.Modell.DDD;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;

namespace Talrovel.Raumbuch.Modell.Ortskennzeichnungssystem;

public class OrtskennzeichnungsService : Service
{
    public Ortskennzeichnung ErmittleOrtskennzeichnung(GebäudeStruktur.Raumbuch raumbuch, Raum raum)
    {
        foreach (var gebäude in raumbuch.Gebäude)
        {
            foreach (var geschoss in gebäude.Geschosse)
            {
                // Contains compares room objects by reference, because neither Raum nor Entity
                // overrides equality, so a copy with the same number is not found.
                if (geschoss.Räume.Contains(raum))
                {
                    // der Raum gehört zu diesem Geschoss in diesem Gebäude
                    return new Ortskennzeichnung(gebäude.Id, geschoss.Id, raum.Id);
                }
            }
        }
        
        throw new InvalidOperationException("Der Raum existiert nicht in diesem Raumbuch.");
    }

    public Raum? SucheRaum(GebäudeStruktur.Raumbuch raumbuch, Ortskennzeichnung ortskennzeichnung)
    {
        Gebäude? gebäude = raumbuch.SucheGebäude(ortskennzeichnung.GebäudeId);
        Geschoss? geschoss = gebäude?.SucheGeschoss(ortskennzeichnung.GeschossId);
        // Returns null as soon as the building, the floor or the room is missing.
        return geschoss?.SucheRaum(ortskennzeichnung.RaumNummer);
    }
}
