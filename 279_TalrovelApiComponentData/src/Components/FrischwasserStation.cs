/*
 * Read-only component of kind FrischwasserStation with AnzahlGeraete, WaermetauscherAusführung,
 * two minimum Aufstellflaeche sizes, Plattenanzahl, Nennweite, two Kennlinien and pump data.
 * Properties are declared alphabetically rather than in argument order. The arrays are kept by
 * reference, so later changes to a caller's array show through these properties.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Api.ComponentData.Components;

[ComponentType(ComponentType.FrischwasserStation)]
public class FrischwasserStation : ComponentBase
{
    /// <summary>
    /// Arguments map by position. Breite and Tiefe are adjacent doubles and three parameters are
    /// KennlinienPunkt arrays, so a swapped call still compiles. IntegriertePumpe, Pumpe and
    /// Pumpenkennlinie are stored separately, with no check that they match Pumpe's own
    /// DatanormLink or Pumpenkennlinie.
    /// </summary>
    public FrischwasserStation(DatanormLink datanormLink, int anzahlGeraete, WaermetauscherArt waermetauscherAusführung,
        double minimaleAufstellflaechenBreite, double minimaleAufstellflaechenTiefe,
        int plattenanzahl, int nennweite, DatanormLink integriertePumpe, KennlinienPunkt[] kennliniePrimaer, 
        KennlinienPunkt[] kennlinieSekundaer, Pumpe pumpe, KennlinienPunkt[] pumpenkennlinie, Anschluss[] anschlüsse) : base(datanormLink, anschlüsse)
    {
        AnzahlGeraete = anzahlGeraete;
        WaermetauscherAusführung = waermetauscherAusführung;
        MinimaleAufstellflaechenBreite = minimaleAufstellflaechenBreite;
        MinimaleAufstellflaechenTiefe = minimaleAufstellflaechenTiefe;
        Plattenanzahl = plattenanzahl;
        Nennweite = nennweite;
        IntegriertePumpe = integriertePumpe;
        KennliniePrimaer = kennliniePrimaer;
        KennlinieSekundaer = kennlinieSekundaer;
        Pumpe = pumpe;
        Pumpenkennlinie = pumpenkennlinie;
    }

    public int AnzahlGeraete { get; }

    public DatanormLink IntegriertePumpe { get; }

    public KennlinienPunkt[] KennliniePrimaer { get;  }

    public KennlinienPunkt[] KennlinieSekundaer { get; }

    public double MinimaleAufstellflaechenBreite { get; }

    public double MinimaleAufstellflaechenTiefe { get; }

    public int Nennweite { get; }

    public int Plattenanzahl { get; }

    public Pumpe Pumpe { get; }

    public KennlinienPunkt[] Pumpenkennlinie { get; }

    public WaermetauscherArt WaermetauscherAusführung { get; }
}
