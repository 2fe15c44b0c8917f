/*
 * Holds the heating load and four Twe loads of a segment (central and decentral, each with and
 * without Vorrang), together with two simultaneity factors and an optional generator limit.
 * Instances are built from a single consumer through FromVerbraucher, from fixed values, or by
 * summing child instances. The derived properties scale the decentral loads by their factors.
 * SummeBedarf takes the larger of the normal demand and the Vorrang demand, and
 * BerechnungsLeistung caps that result at Erzeuger.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Ergebnisse
{
  /// <summary>
  /// Nur für Leistungen die es auch im einem KesselErgebnis gibt.
  /// Diese werden in der kessel Mitversorgung verwendet. 
  /// </summary>
  [System.Serializable]
  public class TeilstreckenLeistungen
  {
    /// <summary>
    /// Leaves every load and factor at its default value and Erzeuger null.
    /// </summary>
    public TeilstreckenLeistungen()
    {
    }

    public TeilstreckenLeistungen(
      Leistung heizung,
      Leistung tweZentral,
      Leistung tweZentralVorrang,
      Leistung tweDezentral,
      Leistung tweDezentralVorrang,
      double gleichzeitigkeitsFaktor,
      double gleichzeitigkeitsFaktorVorrang,
      Leistung? erzeuger     
      )
    {
      Heizung = heizung;
      TweZentral = tweZentral;
      TweZentralVorrang = tweZentralVorrang;
      TweDezentral = tweDezentral;
      TweDezentralVorrang = tweDezentralVorrang;
      GleichzeitigkeitsFaktor = gleichzeitigkeitsFaktor;
      GleichzeitigkeitsFaktorVorrang = gleichzeitigkeitsFaktorVorrang;
      Erzeuger = erzeuger;
    }

    /// <summary>
    /// Sums the five loads of the children. The factors and Erzeuger come from the arguments, so
    /// any factors or generator value held by the children are not used.
    /// </summary>
    public TeilstreckenLeistungen(
      TeilstreckenLeistungen[] daten,
      double gleichzeitigkeitsFaktor,
      double gleichzeitigkeitsFaktorVorrang,
      Leistung? erzeuger)
    {
      Heizung = daten.Sum(d => d.Heizung);
      TweDezentral = daten.Sum(d => d.TweDezentral);
      TweDezentralVorrang = daten.Sum(d => d.TweDezentralVorrang);
      TweZentral = daten.Sum(d => d.TweZentral);
      TweZentralVorrang = daten.Sum(d => d.TweZentralVorrang);
      GleichzeitigkeitsFaktor = gleichzeitigkeitsFaktor;
      GleichzeitigkeitsFaktorVorrang = gleichzeitigkeitsFaktorVorrang;
      Erzeuger = erzeuger;
    }


    public double GleichzeitigkeitsFaktor { get; }
    public double GleichzeitigkeitsFaktorVorrang { get; }
    public Leistung Heizung { get; }
    public Leistung TweZentral { get; }
    public Leistung TweZentralVorrang { get; }
    public Leistung TweDezentral { get; }
    public Leistung TweDezentralVorrang { get; }
    public Leistung TweDezentralMitGleichzeitigkeit => TweDezentral * GleichzeitigkeitsFaktor;
    public Leistung TweDezentralVorrangMitGleichzeitigkeit => TweDezentralVorrang * GleichzeitigkeitsFaktorVorrang;
    public Leistung? Erzeuger { get; }

    /// <summary>
    /// Caps the demand at the generator; with a demand of 12 kW and Erzeuger of 10 kW the result is
    /// 10 kW, and without Erzeuger it is 12 kW.
    /// </summary>
    public Leistung BerechnungsLeistung
    {
      get
      {
        if (Erzeuger == null)
          return SummeBedarf;

        return Leistung.FromWatt(
            System.Math.Min(
              Erzeuger.Value.InWatt,
              SummeBedarf.InWatt));
      }
    }

    /// <summary>
    /// Vorrang loads are not added to the normal loads; the larger side wins. With Heizung 8 kW and
    /// TweDezentral 10 kW at factor 0.5, the normal demand is 13 kW, so a Vorrang sum of 15 kW
    /// gives 15 kW.
    /// </summary>
    public Leistung SummeBedarf
    {
      get
      {
        return Leistung.FromWatt(System.Math.Max(TweZentral.InWatt 
                                                 + Heizung.InWatt 
                                                 + TweDezentralMitGleichzeitigkeit.InWatt, 
                                                 SummeVorrang.InWatt));
      }
    }

    public Leistung SummeVorrang => TweZentralVorrang + TweDezentralVorrangMitGleichzeitigkeit;

    /// <summary>
    /// Puts the consumer's load into exactly one of the five slots: one of the four Twe slots for a
    /// Trinkwasser consumer, chosen by IsZentral and IsVorrangschaltung, and the heating slot for
    /// any other consumer.
    /// </summary>
    public static TeilstreckenLeistungen FromVerbraucher(
    IThermischerVerbraucher verbraucher, 
    double gleichzeitigkeit, 
    double gleichzeitigkeitVorrang, 
    Leistung? erzeuger)
    {
      var tweZentral = Leistung.Zero;
      var tweDezentral = Leistung.Zero;
      var tweZentralVorrang = Leistung.Zero;
      var tweDezentralVorrang = Leistung.Zero;
      var heizLeistung = Leistung.Zero;
      var tw = verbraucher as ITrinkwasserWärmeVerbraucher;
      if (tw != null)
      {
        if (tw.IsZentral)
        {
          if (tw.IsVorrangschaltung)
          {
            tweZentralVorrang = verbraucher.Leistung.Value;
          }
          else
          {
            tweZentral = verbraucher.Leistung.Value;
          }
        }
        else
        {
          if (tw.IsVorrangschaltung)
          {
            tweDezentralVorrang = verbraucher.Leistung.Value;
          }
          else
          {
            tweDezentral = verbraucher.Leistung.Value;
          }
        }
      }
      else
      {
        heizLeistung = verbraucher.Leistung.Value;
      }

      // The direct cast throws InvalidCastException when the consumer is not an IRohrnetzBauteil.
      // When the main component has a heating connection, its HeizLeistung replaces heizLeistung,
      // so a hot-water consumer can also carry a heating load.
      var heizung = ((IRohrnetzBauteil)verbraucher).HauptBauteil as ITrinkwasserWärmeVerbraucherMitHeizungsAnbindung;
      if (heizung != null)
      {
        heizLeistung = heizung.HeizLeistung.Value;
      }

      return new TeilstreckenLeistungen(
        heizLeistung,
        tweZentral,
        tweZentralVorrang,
        tweDezentral,
        tweDezentralVorrang,
        gleichzeitigkeit,
        gleichzeitigkeitVorrang,
        erzeuger);
    }
  }
}
