using System;

namespace Talrovel.KTS.Model.BedarfsProfile
{
  /// <summary>
  /// Ein Bedarfsprofil beschreibt das zeitlich auf einen Bezugswert (z.B. einer Wohneinheit)
  /// bezogene Gesamtbedarfsvolumen in Perioden (Tag/Woche/Monat/Jahr). Beispiel Bereitschaftsprofil:
  /// In der Periode Woche wird das Gesamtbedarfsvolumen (Wohntyp) für die Arbeitstage Montags-Freitags ermittelt, samt der Zeitscheiben (12-22:00 Uhr mit 13% und 22-12:00 Uhr mit 14%).
  /// Ein Bedarfsprofil kann dann mithilfe des Bezugswertes (benutzerdefiniert) in ein konkretes zeitliches Bedarfsvolumen übersetzt werden, 
  /// auf welchem anschliessend die weitere Berechnung basiert.
  /// Im Gebäudetyp werden die Gebäude benannt, der Bezugswert, sowie ebenso die möglichen Bedarfsprofile. Verschiedene Gebäudetypen können durchaus auch auf die selben Bedarfsprofile referenzieren.
  /// Referenzprofile enthalten zusätzlich den Zirkulationsbedarf.
  /// Tagesbedarf wird für Z.B. für IWW-Prüfdrücke inzwischen nicht mehr benutzt, ist aber noch im Schema vorhanden.
  /// </summary>
  [Serializable]
  public abstract class BedarfsProfil
  {
    protected BedarfsProfil(string name, string beschreibung, double bezugsgroesseWert, BedarfsIntervall[] bedarfsIntervalle)
    {
      Name = name;
      Beschreibung = beschreibung;
      BezugsgroesseWert = bezugsgroesseWert;
      Bedarfsintervalle= bedarfsIntervalle;
    }

    public string Name { get; }
    public string Beschreibung { get; }
    public double BezugsgroesseWert { get; }
    public BedarfsIntervall[] Bedarfsintervalle { get; }
  }
}
