using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.VDI3805.Blatt17.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Services.Berechnungen
{
  public class DrosselArmaturBerechnungsService
  {
    /// <summary>
    /// <para>
    /// Berechnet den Einstellwert für einen Volumenstrom.
    /// </para>
    /// <para>
    /// Implementierung mittels "Intervallhalbierung" (vgl. https://de.wikipedia.org/wiki/Bisektionsverfahren)
    /// Für die Kennlinie muss es mindestens 2 Datenpunkte geben</para>
    /// </summary>
    /// <exception cref="KvWertOutOfRangeException"/>
    public static double BerechneEinstellwert(DatenReihe kennlinie, KvWert kvWert)
    {
      var xMin = kennlinie.XMin;
      var xMax = kennlinie.XMax;

      var result = 0.0;
      var genauigkeitErreicht = false;
      var xIterationGenauigkeitErreicht = false;

      while (!genauigkeitErreicht && !xIterationGenauigkeitErreicht)
      {
        // Each pass halves the interval [xMin, xMax]. The search assumes the curve rises with x: a
        // Kv below the target moves the lower bound up, otherwise the upper bound comes down.
        result = (xMin + xMax) / 2;
        var yErzeugendeFunktion = kennlinie.ErzeugendeFunktion(result);

        if (yErzeugendeFunktion < kvWert.InM3ProH)
        {
          xMin = result;
        }
        else
        {
          xMax = result;
        }

        // Wir betrachten es als erfolgreich, wenn der von uns ermittelte Punkt im Funktionswert 
        // gegenüber der beabsichtigten Position um weniger als 0,2% abweicht.
        genauigkeitErreicht = Math.Abs(yErzeugendeFunktion - kvWert.InM3ProH) / kvWert.InM3ProH < 0.002;

        // Liegt der ermittelte Punkt sehr nah am Rand der Kennlinie (weniger als 0,0001), dann geben wir auf
        xIterationGenauigkeitErreicht = Math.Abs(kennlinie.XMax - result) < 0.0001 ||
                                        Math.Abs(result - kennlinie.XMin) < 0.0001;
      }

      // Erreichen wir die gewünschte Genauigkeit nicht, dann können wir den Wert nicht einstellen.
      if (!genauigkeitErreicht && xIterationGenauigkeitErreicht)
      {
        // This only happens when the loop stopped at the edge of the curve without reaching the
        // tolerance.
        throw new KvWertOutOfRangeException($"Das Ventil kann nicht auf den Kv-Wert von {kvWert.InM3ProH:F2} eingestellt werden.");
      }
      // When the tolerance was reached, result is the midpoint whose Kv was within 0.2% of the
      // target.
      return result;
    }

    public static KvWert BerechneMaximalenKvWert(IEnumerable<TypspezifischeDatenA> typDatenA)
    {
      var kennlinie = CreateKennlinie(typDatenA);
      // This is the largest Kv over all setting values, not necessarily the Kv at the last
      // setting.
      var kvWertM3ProH = kennlinie.WertePaare.Max(s => s.Y);
      return KvWert.FromM3ProH(kvWertM3ProH);
    }

    public static KvWert BerechneMinimalenKvWert(IEnumerable<TypspezifischeDatenA> typDatenA)
    {
      var kennlinie = CreateKennlinie(typDatenA);
      var kvWertM3ProH = kennlinie.WertePaare.Min(s => s.Y);
      return KvWert.FromM3ProH(kvWertM3ProH);
    }

    /// <summary>
    /// Erstellt eine Datenreihe von Kv-Einstellwerten entsprechend der VDI-Einstellwerte
    /// sortiert nach den nummerischen Einstellwerten.
    /// </summary>
    public static DatenReihe CreateKennlinie(IEnumerable<TypspezifischeDatenA> typDatenA)
    {
      var result = new DatenReihe();
      var typDatenArray = typDatenA.ToArray();

      // Ascending or descending order is judged only from the first and last records. Records in
      // between are assumed to follow the same direction. An empty input throws here.
      var aufsteigendeEinstellwerte = typDatenArray.Last().EinstellungANumerisch > typDatenArray.First().EinstellungANumerisch;

      var minimaleAuslegungsdaten = aufsteigendeEinstellwerte
        ? typDatenArray
        : Enumerable.Reverse(typDatenArray);

      foreach (var daten in minimaleAuslegungsdaten)
      {
        // Every record must have a numeric setting value and a Kv value. A missing one throws at
        // Value.
        result.Add(new WertePaar(daten.EinstellungANumerisch!.Value, daten.KvEinstellwertB!.Value));
      }

      return result;
    }
    
    /// <summary>
    /// Erstellt eine Datenreihe von Kv-Einstellwerten entsprechend der VDI-Einstellwerte
    /// sortiert nach den nummerischen Einstellwerten.
    /// </summary>
    public static Adapters.KennlinienPunkt[] CreateKennlinienPunkte(IEnumerable<TypspezifischeDatenA> typDatenA)
    {
      var typDatenArray = typDatenA.ToArray(); 
      // This uses the same direction rule as CreateKennlinie, so the points come out in the same
      // order as the curve.
      var aufsteigendeEinstellwerte = typDatenArray.Last().EinstellungANumerisch > typDatenArray.First().EinstellungANumerisch;

      var minimaleAuslegungsdaten = aufsteigendeEinstellwerte
        ? typDatenArray
        : Enumerable.Reverse(typDatenArray);

      var result = minimaleAuslegungsdaten
        .Select(td => new Adapters.Blatt17.Blatt17DatenAaufKennlinienPunktAdapter(td))
        .Cast<Adapters.KennlinienPunkt>()
        .ToArray();
      return result;
    }
  }
}
