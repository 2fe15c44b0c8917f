/*
 * Holds the technical data of one pipe product as settable properties and answers the queries of
 * the pipe, pipe-system and operating-limit interfaces it implements. Few members compute
 * anything: the content per metre comes from the inner diameter, the connection list from Eingang
 * and Ausgang, and the medium check from AllowedMedien. The operating limits returned are the same
 * for every medium.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.ProductCategories;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
  [Serializable]
  public class Rohr :
    IRohr,
    IRohrSystemProdukt,
    IProduktMitMaximalerBetriebsTemperatur,
    IProduktMitMaximalemBetriebsDruck
  {
    public string Produktname { get; set; }
    public string Beschreibung { get; set; }
    public AnwendungsBereich? AnwendungsBereich { get; set; }
    public EinsatzBereich29[] EinsatzBereiche { get; set; }
    public DatanormLink DatanormLink { get; set; }
    public ProductCategory ProductCategory { get; set; }
    public IGeometrieAnschlussDaten Anschluss1 { get; set; }
    public IGeometrieAnschlussDaten Anschluss2 { get; set; }
    public Durchmesser Aussendurchmesser { get; set; }
    /// <summary>
    /// Cross-section in m² times 1000 gives litres per metre of length; for example, 0.000314 m²
    /// yields 0.314 l/m. The property is virtual, so derived types may compute it differently.
    /// </summary>
    public virtual double InhaltInLiterProMeter => Innendurchmesser.Querschnitt.InM2*1000;
    public Durchmesser Innendurchmesser { get; set; }
    public int Nennweite { get; set; }
    public string Nenndruck { get; set; }
    public string Formteil { get { return "Rohr"; } }
    public string Rohrsystem { get; set; }
    public string Rohrart { get; set; }
    public Länge RohrLänge { get; set; }
    public Lieferform? Lieferform { get; set; }
    public Länge NutzbareRohrLänge { get; set; }
    public Länge Rohrrauhigkeit { get; set; }
    public double SpezifischerWärmeverlustInWProMK { get; set; }
    public Länge Wandstärke { get; set; }
    public Wärmeleitfähigkeit MittlereWärmeleitfähigkeitRohr { get; set; }
    public Länge WanddickeRohr { get; set; }
    public Wärmeleitfähigkeit? MittlereWärmeleitfähigkeitDämmung { get; set; }
    public Länge? WanddickeDämmung { get; set; }
    public bool IsVorgedämmt { get; set; }
    public string DaMals { get; set; }
    public bool IsBiegbar { get; set; }
    public Länge? MinimalerBiegeRadius { get; set; }
    public bool WirdGebogenVerlegtDefaultWert { get; set; }
    public IGeometrieAnschlussDaten Eingang { get; set; }
    public IGeometrieAnschlussDaten Ausgang { get; set; }
    public string EinzelwiderstandsKurzzeichenAsString => "-";

    public override string ToString()
    {
      // Falls back to the nominal width, such as "20", when Beschreibung is null.
      return Beschreibung ?? Nennweite.ToString();
    }

    /// <summary>
    /// Built from Eingang and Ausgang, not from Anschluss1 and Anschluss2, and holds nulls where
    /// those are unset.
    /// </summary>
    public IEnumerable<IGeometrieAnschlussDaten> Anschlüsse => new[] {Eingang, Ausgang};

    public Temperatur? MaximaleBetriebsTemperatur { get; set; }
    public Druck? MaximalerBetriebsDruck { get; set; }
    public bool Zertifiziert { get; set; }

    public HashSet<Medium> AllowedMedien { get; set; }
    IEnumerable<Medium> IRohr.AllowedMedien => AllowedMedien;

    public bool IsMediumAllowed(Medium medium)
    {
      // An empty set allows every medium, while a null set makes both parts false, so no medium is
      // allowed.
      return AllowedMedien?.Any() == false || AllowedMedien?.Contains(medium) == true;
    }

    public Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium)
    {
      // The medium argument is not used here.
      return MaximaleBetriebsTemperatur;
    }

    public Druck? TryGetMaximalerBetriebsDruck(Medium medium)
    {
      return MaximalerBetriebsDruck;
    }
  }
}
