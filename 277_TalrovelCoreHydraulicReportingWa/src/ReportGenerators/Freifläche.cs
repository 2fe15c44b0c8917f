/*
 * Holds the figures for one open area and derives its reduced area from them. Each value is set
 * once in the constructor and cannot change afterwards, so the area and coefficient used by the
 * derived property are fixed for the object's lifetime.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators;

internal class Freifläche
{
    public string HauptGruppenName { get; }
    public int HauptGruppenNummer { get; }
    public string HauptGruppenDisplayName { get; }
    public string GruppenDisplayName { get; }
    public string FlächenBezeichnung { get; }
    public double? SpitzenAbflussBeiwert { get; }
    public Fläche? Fläche { get; }

    /// <summary>
    /// Recomputed on each read from the area and the peak runoff coefficient. For example, 200 m²
    /// with a coefficient of 0.5 gives 100 m².
    /// </summary>
    public Fläche? ReduzierteFläche => Fläche * SpitzenAbflussBeiwert;

    public Freifläche(string hauptGruppenName, int hauptGruppenNummer, string hauptGruppenDisplayName, string gruppenDisplayName, double? spitzenAbflussBeiwert, Fläche? fläche, string flächenBezeichnung)
    {
        HauptGruppenName = hauptGruppenName;
        HauptGruppenNummer = hauptGruppenNummer;
        HauptGruppenDisplayName = hauptGruppenDisplayName;
        GruppenDisplayName = gruppenDisplayName;
        SpitzenAbflussBeiwert = spitzenAbflussBeiwert;
        Fläche = fläche;
        FlächenBezeichnung = flächenBezeichnung;
    }
}
