/*
 * Offers two extension methods on the room book. Each walks every building, floor and room in
 * nested loops and acts on the rooms whose requirement id list contains a given id: one detaches
 * that requirement from each such room through a RaumanforderungsService, and the other collects
 * those rooms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;

namespace Talrovel.Raumbuch.UI.Extensions;

public static class RaumbuchExtensions
{
    /// <summary>
    /// Returns true if at least one room held the id, so callers can tell whether anything changed;
    /// an id that no room references leaves the book untouched and returns false.
    /// </summary>
    public static bool EntferneAnforderung(this Modell.GebäudeStruktur.Raumbuch raumbuch, Guid idOfAnforderungToDelete)
    {
        var hasChanges = false;
        var raumanforderungsService = new RaumanforderungsService();

        foreach (var gebaeude in raumbuch.Gebäude)
        {
            foreach (var geschoss in gebaeude.Geschosse)
            {
                foreach (var raum in geschoss.Räume)
                {
                    if (raum.RaumanforderungsIds.Contains(idOfAnforderungToDelete))
                    {
                        raumanforderungsService.EntferneAnforderungVonRaum(raum, idOfAnforderungToDelete);
                        hasChanges = true;
                    }
                }
            }
        }
        
        return hasChanges;
    }

    /// <summary>
    /// Returns a new list in building, floor and room order, which is empty when no room references
    /// the id.
    /// </summary>
    public static IEnumerable<Raum> GetRäumeVonAnforderung(this Modell.GebäudeStruktur.Raumbuch raumbuch, Guid idOfAnforderung)
    {
        var raumListe = new List<Raum>();
        
        foreach (var gebaeude in raumbuch.Gebäude)
        {
            foreach (var geschoss in gebaeude.Geschosse)
            {
                foreach (var raum in geschoss.Räume)
                {
                    if (raum.RaumanforderungsIds.Contains(idOfAnforderung))
                    {
                        raumListe.Add(raum);
                    }
                }
            }
        }

        return raumListe;
    }
}
