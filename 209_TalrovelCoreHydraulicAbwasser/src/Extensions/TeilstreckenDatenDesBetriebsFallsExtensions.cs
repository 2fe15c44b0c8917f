/*
 * Five extension methods each return one typed result object from a Betriebsfall's section data,
 * creating and attaching it on first request. Each first checks the section's concrete type. The
 * pressure-drainage results require a DruckentwässerungsTeilstrecke, the vacuum result requires a
 * VakuumTeilstrecke, and the general wastewater result is refused only for vacuum sections; a
 * mismatch throws InvalidOperationException. When no result of the requested type is found, a new
 * one is created, given a back-reference to the Betriebsfall, then registered with AddErgebnis.
 * The methods keep no state of their own; all results live in the Betriebsfall's result store.
 */
using System;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions;

public static class TeilstreckenDatenDesBetriebsFallsExtensions
{
    /// <summary>
    /// Gibt die Druckentwässerungsdaten für die SOLL-Zustandswerte der Teilstrecke zurück.
    /// </summary>
    /// <param name="betriebsfall"></param>
    /// <remarks>Es wird bei requested Daten immer ein Ergebnis zurückgegeben</remarks>
    /// <returns>Die Teilstreckendaten</returns>
    public static DruckentwässerungsSollDaten GetDruckentwässerungsSollDaten(this ITeilstreckenDatenDesBetriebsFalls betriebsfall)
    {
        // The type check runs before any lookup, so a wrong section type throws even when a result
        // of this type is already stored.
        if (betriebsfall.Teilstrecke is not DruckentwässerungsTeilstrecke)
        {
            throw new InvalidOperationException($"Interner Fehler: Teilstrecke kann keine Daten vom Typ '{nameof(DruckentwässerungsSollDaten)}' haben.");
        }

        // Lookup is by result type. A found result is returned as it is, so repeated calls do not
        // reset values that earlier steps wrote into it.
        if (!betriebsfall.TryGetErgebnis<DruckentwässerungsSollDaten>(out var daten))
        {
            daten = new DruckentwässerungsSollDaten();

            // Repeats the lookup just before adding. If it now reports a result of this type, the
            // method throws instead of adding a second one, which keeps at most one SOLL result
            // per Betriebsfall.
            if (betriebsfall.TryGetErgebnis<DruckentwässerungsSollDaten>(out var alteDaten))
            {
                throw new InvalidOperationException($"Interner Fehler: Betriebsfall '{betriebsfall}' darf nur einen {nameof(DruckentwässerungsSollDaten)}-Typ enthalten. Alt: '{alteDaten.GetType().Name}'. Neu: '{daten.GetType().Name}'.");
            }

            // The back-reference is set before AddErgebnis, so the object is already linked to its
            // Betriebsfall when it enters the store.
            daten.SetTeilstreckenDatenDesBetriebsFalls(betriebsfall);

            betriebsfall.AddErgebnis(daten);
        }

        // Callers fill in this object directly rather than storing it themselves.
        return daten;
    }

    /// <summary>
    /// Gibt die Druckentwässerungsdaten für die IST-Zustandswerte der Teilstrecke zurück.
    /// </summary>
    /// <param name="betriebsfall"></param>
    /// <remarks>Es wird bei requested Daten immer ein Ergebnis zurückgegeben</remarks>
    /// <returns>Die Teilstreckendaten</returns>
    public static DruckentwässerungsIstDaten GetDruckentwässerungsIstDaten(this ITeilstreckenDatenDesBetriebsFalls betriebsfall)
    {
        // Same guard as for the SOLL data: only pressure-drainage sections may carry IST results.
        if (betriebsfall.Teilstrecke is not DruckentwässerungsTeilstrecke)
        {
            throw new InvalidOperationException($"Interner Fehler: Teilstrecke kann keine Daten vom Typ '{nameof(DruckentwässerungsIstDaten)}' haben.");
        }

        // SOLL, IST and Anlauf data are separate result types, so one pressure-drainage
        // Betriebsfall can hold one of each.
        if (!betriebsfall.TryGetErgebnis<DruckentwässerungsIstDaten>(out var daten))
        {
            daten = new DruckentwässerungsIstDaten();

            if (betriebsfall.TryGetErgebnis<DruckentwässerungsIstDaten>(out var alteDaten))
            {
                throw new InvalidOperationException($"Interner Fehler: Betriebsfall '{betriebsfall}' darf nur einen {nameof(DruckentwässerungsIstDaten)}-Typ enthalten. Alt: '{alteDaten.GetType().Name}'. Neu: '{daten.GetType().Name}'.");
            }

            daten.SetTeilstreckenDatenDesBetriebsFalls(betriebsfall);

            betriebsfall.AddErgebnis(daten);
        }

        return daten;
    }
    
    /// <summary>
    /// Gibt die Druckentwässerungsdaten für die Anlaufzustandswerte der Teilstrecke zurück.
    /// </summary>
    /// <param name="betriebsfall"></param>
    /// <remarks>Es wird bei requested Daten immer ein Ergebnis zurückgegeben</remarks>
    /// <returns>Die Teilstreckendaten</returns>
    public static DruckentwässerungsAnlaufDaten GetDruckentwässerungsAnlaufDaten(this ITeilstreckenDatenDesBetriebsFalls betriebsfall)
    {
        // Anlauf results follow the same rule: a section of any other type throws here.
        if (betriebsfall.Teilstrecke is not DruckentwässerungsTeilstrecke)
        {
            throw new InvalidOperationException($"Interner Fehler: Teilstrecke kann keine Daten vom Typ '{nameof(DruckentwässerungsAnlaufDaten)}' haben.");
        }

        if (!betriebsfall.TryGetErgebnis<DruckentwässerungsAnlaufDaten>(out var daten))
        {
            daten = new DruckentwässerungsAnlaufDaten();

            // Guards against a second Anlauf result in the same Betriebsfall.
            if (betriebsfall.TryGetErgebnis<DruckentwässerungsAnlaufDaten>(out var alteDaten))
            {
                throw new InvalidOperationException($"Interner Fehler: Betriebsfall '{betriebsfall}' darf nur einen {nameof(DruckentwässerungsAnlaufDaten)}-Typ enthalten. Alt: '{alteDaten.GetType().Name}'. Neu: '{daten.GetType().Name}'.");
            }

            daten.SetTeilstreckenDatenDesBetriebsFalls(betriebsfall);

            betriebsfall.AddErgebnis(daten);
        }

        return daten;
    }

    /// <summary>
    /// Gibt die Abwasserdaten der Teilstrecke zurück.
    /// </summary>
    /// <param name="betriebsfall"></param>
    /// <remarks>Es wird bei requested Daten immer ein Ergebnis zurückgegeben</remarks>
    public static AbwasserTeilstreckenErgebnis GetAbwasserDaten(this ITeilstreckenDatenDesBetriebsFalls betriebsfall)
    {
        // Unlike the other methods, this check excludes only one type. Every section that is not a
        // VakuumTeilstrecke, including a DruckentwässerungsTeilstrecke, can get a general
        // wastewater result.
        if (betriebsfall.Teilstrecke is VakuumTeilstrecke)
        {
            throw new InvalidOperationException($"Interner Fehler: Teilstrecke kann keine Daten vom Typ '{nameof(AbwasserTeilstreckenErgebnis)}' haben.");
        }

        // The variable name suggests gravity data, but it holds the general
        // AbwasserTeilstreckenErgebnis for every non-vacuum section.
        if (!betriebsfall.TryGetErgebnis<AbwasserTeilstreckenErgebnis>(out var schwerkraftDaten))
        {
            schwerkraftDaten = new AbwasserTeilstreckenErgebnis();

            if (betriebsfall.TryGetErgebnis<AbwasserTeilstreckenErgebnis>(out var alteDaten))
            {
                throw new InvalidOperationException($"Interner Fehler: Betriebsfall '{betriebsfall}' darf nur einen {nameof(AbwasserTeilstreckenErgebnis)}-Typ enthalten. Alt: '{alteDaten.GetType().Name}'. Neu: '{schwerkraftDaten.GetType().Name}'.");
            }

            // The link and the registration follow the same order as in the other methods:
            // back-reference first, then AddErgebnis.
            schwerkraftDaten.SetTeilstreckenDatenDesBetriebsFalls(betriebsfall);
            betriebsfall.AddErgebnis(schwerkraftDaten);
        }

        return schwerkraftDaten;
    }

    /// <summary>
    /// Gibt die Vakuumentwässerungsdaten der Teilstrecke zurück.
    /// </summary>
    /// <param name="betriebsfall"></param>
    /// <remarks>Es wird bei requested Daten immer ein Ergebnis zurückgegeben</remarks>
    public static VakuumTeilstreckenErgebnis GetVakuumDaten(this ITeilstreckenDatenDesBetriebsFalls betriebsfall)
    {
        // This check is the inverse of the one in GetAbwasserDaten, so a vacuum section gets only
        // vacuum results, and every other section gets only the general result.
        if (betriebsfall.Teilstrecke is not VakuumTeilstrecke)
        {
            throw new InvalidOperationException($"Interner Fehler: Teilstrecke kann keine Daten vom Typ '{nameof(VakuumTeilstreckenErgebnis)}' haben.");
        }

        if (!betriebsfall.TryGetErgebnis<VakuumTeilstreckenErgebnis>(out var vakuumdaten))
        {
            vakuumdaten = new VakuumTeilstreckenErgebnis();

            // Guards against a second vacuum result in the same Betriebsfall.
            if (betriebsfall.TryGetErgebnis<VakuumTeilstreckenErgebnis>(out var alteDaten))
            {
                throw new InvalidOperationException($"Interner Fehler: Betriebsfall '{betriebsfall}' darf nur einen {nameof(VakuumTeilstreckenErgebnis)}-Typ enthalten. Alt: '{alteDaten.GetType().Name}'. Neu: '{vakuumdaten.GetType().Name}'.");
            }

            // The back-reference is set before registration, as in the other methods.
            vakuumdaten.SetTeilstreckenDatenDesBetriebsFalls(betriebsfall);

            betriebsfall.AddErgebnis(vakuumdaten);
        }

        return vakuumdaten;
    }
}
