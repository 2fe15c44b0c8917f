/*
 * Describes a pairing of two connection forms and decides whether two connection kinds fit
 * together. Two kinds match when the strings are equal, or when some entry of
 * KompatibleVerbindungsArten, split at '|', contains both. For example, an entry "A|B" makes A and
 * B compatible. With the default empty array only equal strings match.
 */
using System.Linq;
using Talrovel.Material.TechnicalData.Anschlüsse;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
  public class AnschlussformKombination
  {
    public AnschlussFormKennung Anschluss1 { get; set; }
    public AnschlussFormKennung Anschluss2 { get; set; }

    public string[] KompatibleVerbindungsArten { get; set; } = new string[0];

    public bool SindKompatibleVerbindungsArten(string verbindungsArt1, string verbindungsArt2)
    {
      var sindKompatibleVerbindungsArten = verbindungsArt1 == verbindungsArt2;

      if (!sindKompatibleVerbindungsArten)
      {
        foreach (var verbindungsArtenListe in KompatibleVerbindungsArten)
        {
          var verbindungsArten = verbindungsArtenListe.Split('|');

          sindKompatibleVerbindungsArten = verbindungsArten.Contains(verbindungsArt1) && verbindungsArten.Contains(verbindungsArt2);

          if (sindKompatibleVerbindungsArten)
          {
            break;
          }
        }
      }

      return sindKompatibleVerbindungsArten;
    }
  }
}
