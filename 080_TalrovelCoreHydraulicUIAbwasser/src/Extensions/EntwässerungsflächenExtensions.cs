/*
 * Creates new roof and open areas whose names are unique among the given areas, and checks
 * candidate names. Each factory sets the given default runoff coefficient id and has
 * BerechneEindeutigeBezeichnung count upward until IstGültigeNeueBezeichnung accepts a name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;

public static class EntwässerungsflächenExtensions
{
    public static Dachfläche ErzeugeNeueDachfläche(this IEnumerable<Dachfläche> verfügbareFlächen, string defaultAbflussbeiwertId)
    {
        // An array input is used as it is instead of being copied. Because arrays are covariant,
        // it also passes the array check in BerechneEindeutigeBezeichnung without a second copy.
        var flächenListe = verfügbareFlächen as Dachfläche[] ?? verfügbareFlächen.ToArray();
        return new Dachfläche
        {
            EindeutigeBezeichnung = BerechneEindeutigeBezeichnung(flächenListe, Properties.Resources.DachEntwässerungsObjektEditorViewModel_EntwässerungsflächenPicker_Dachfläche),
            AbflussBeiwertId = defaultAbflussbeiwertId
        };
    }

    public static Freifläche ErzeugeNeueFreifläche(this IEnumerable<Freifläche> verfügbareFlächen, string defaultAbflussbeiwertId)
    {
        var flächenListe = verfügbareFlächen as Freifläche[] ?? verfügbareFlächen.ToArray();
        return new Freifläche
        {
            EindeutigeBezeichnung = BerechneEindeutigeBezeichnung(flächenListe, Properties.Resources.RegenspendenwechselEditorViewModel_Freifläche),
            AbflussBeiwertId = defaultAbflussbeiwertId
        };
    }

    private static string BerechneEindeutigeBezeichnung(IEnumerable<Entwässerungsfläche> verfügbareFlächen, string prefix)
    {
        var flächenListe = verfügbareFlächen as Entwässerungsfläche[] ?? verfügbareFlächen.ToArray();
        // Counting starts just above the number of areas. For example, with areas "X 1", "X 2", "X
        // 4" and prefix "X", i starts at 3, "X 4" is rejected, and "X 5" is returned. The loop
        // ends because a finite list cannot hold every number.
        var i = flächenListe.Length;
        string neueBezeichnung;
        do
        {
            i++;
            neueBezeichnung = $"{prefix} {i}";

        } while (!flächenListe.IstGültigeNeueBezeichnung(neueBezeichnung));

        return neueBezeichnung;
    }

    public static bool IstGültigeNeueBezeichnung(this IEnumerable<Entwässerungsfläche> verfügbareFlächen, string neueBezeichnung)
    {
        if (string.IsNullOrWhiteSpace(neueBezeichnung))
            return false;

        // Comparison ignores case under the current culture, so an area named "x 5" also blocks "X
        // 5". A blank name is always rejected, while an empty list accepts any other name.
        return verfügbareFlächen.All(df => string.Compare(df.EindeutigeBezeichnung, neueBezeichnung, StringComparison.CurrentCultureIgnoreCase) != 0);
    }
}
