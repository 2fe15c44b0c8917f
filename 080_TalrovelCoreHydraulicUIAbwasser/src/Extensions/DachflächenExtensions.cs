/*
 * Generates unique default names for new roof areas and checks proposed names against existing
 * ones, comparing case-insensitively in the current culture.
 */
using Talrovel.Core.Hydraulic.Abwasser.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;

public static class DachflächenExtensions
{
    public static Dachfläche ErzeugeNeueDachfläche(
        this IEnumerable<Dachfläche> verfügbareDachflächen, string defaultAbflussbeiwertId)
    {
        // Reuses an array as is; otherwise the sequence is materialised once so it can be scanned
        // on every loop pass.
        var dachflächenArray = verfügbareDachflächen as Dachfläche[] ?? verfügbareDachflächen.ToArray();
        var eindeutigeBezeichnung = BerechneEindeutigeBezeichnung(dachflächenArray);
        return new Dachfläche
        {
            EindeutigeBezeichnung = eindeutigeBezeichnung,
            AbflussBeiwertId = defaultAbflussbeiwertId
        };
    }

    private static string BerechneEindeutigeBezeichnung(Dachfläche[] verfügbareDachflächen)
    {
        // Starts at the count and increments before testing. With three areas the first candidate
        // is "Dachfläche 4"; if that name exists in any casing, "Dachfläche 5" is tried, and so
        // on.
        var potentielleNächsteNummer = verfügbareDachflächen.Length;
        string potentiellerNeuerName;
        do
        {
            potentielleNächsteNummer++;
            potentiellerNeuerName = string.Format("Dachfläche {0}", potentielleNächsteNummer);
        }
        while (!verfügbareDachflächen.IstGültigeNeueBezeichnung(potentiellerNeuerName));

        return potentiellerNeuerName;
    }

    public static bool IstGültigeNeueBezeichnung(this IEnumerable<Dachfläche> verfügbareDachflächen,
                                                 string neueBezeichnung)
    {
        // Null or blank names are never valid, and an empty collection accepts any other name.
        if (string.IsNullOrWhiteSpace(neueBezeichnung))
            return false;
        return verfügbareDachflächen.All(
            df => string.Compare(df.EindeutigeBezeichnung, neueBezeichnung, StringComparison.CurrentCultureIgnoreCase) != 0);
    }
}
