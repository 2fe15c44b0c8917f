/*
 * Models a drinking-water separation station with a pump. Its product can only be set through
 * SetProduktInklusivePumpe, which sets the station product, copies the connection geometry and
 * sets the pump product in one step. The minimum and maximum output pressure come from the pump
 * product's MinP and MaxP when a pump product exists. Otherwise they fall back to the fixed hPa
 * constants in FK5Merkmale.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5
{
  [Serializable]
  [BauteilRegistration]
  [ProduktErmittlungsService(typeof(ProduktErmittlungsServiceFactory<SicherheitstrennstationPumpenProduktErmittlungsService>))]
  [ProduktWirdFürDimensionierungGebraucht]
  [ComponentKind(componentTrade.Trinkwasser_Kaeltewasser, componentKind.Sicherheitstrennstation_5)]
  public class FK5 : Trennstation, IFK5Bauteil
  {
    #region IImGebäudeSammelBauteil

    public override string[] TypNamen => new[] { Resources.BauteilTyp_Sicherheitstrennstation_Kategorie_5 };

    #endregion
    /// <summary>
    /// The cast throws InvalidCastException if the base product is not an ISicherheitsTrennstation.
    /// </summary>
    public ISicherheitsTrennstation Produkt
    {
      get { return (ISicherheitsTrennstation)base.Produkt; }
    }

    public new FK5Merkmale Merkmale
    {
      get { return (FK5Merkmale)base.Merkmale; }
      set { base.Merkmale = value; }
    }

    #region Constructor

    public FK5()
      : base(Medium.TrinkWasser, "NPW")
    {
      // Setting Merkmale here makes the casting getter return an FK5Merkmale from construction on.
      Merkmale = new FK5Merkmale();
    }

    #endregion Constructor

    public override void SetProdukt(IProdukt produkt)
    {
      // Every call throws, so generic product assignment is blocked for this station.
      throw new InvalidOperationException(@"Um das Produkt einer 'FK5' zu setzen muss der 'IProduktErmittlungsService' verwendet werden.");
    }

    /// <summary>
    /// Setzt das Produkt der Trennstation inklusive des Pumpenprodukts
    /// </summary>
    public void SetProduktInklusivePumpe(ISicherheitsTrennstation produkt, IPhysicalPump pumpenProdukt)
    {
      // Calling base.SetProdukt directly skips the throwing override above.
      base.SetProdukt(produkt);
      // A null produkt clears the geometry of both connections through the null-conditional
      // access.
      Anschluss1.GeometrieDaten = produkt?.Anschluss1;
      Anschluss2.GeometrieDaten = produkt?.Anschluss2;

      // The pump product is cast to IPumpBase, so it must implement that interface; a null
      // argument stores null.
      Pumpe.Merkmale.EingestelltesPumpenProdukt.PhysicalPump = (IPumpBase)pumpenProdukt;
    }

    #region Membres

    public bool Hat2Zuläufe => false;

    public Druck? AusgangsDruck => StartBauteil.Merkmale.MindestVersorgungsdruck;

    public Druck? FörderDruckNachDea { get; set; }

    public string AnlagenDruckBerechnet { get; set; }

    /// <summary>
    /// The delivery flow is taken from the consumer's tap volume flow, not from the pump.
    /// </summary>
    public override Volumenstrom? Förderstrom => Verbraucher.Merkmale.ZapfStelle.Volumenstrom;

    public IStartBauteil StartBauteil => base.StartBauteil;

    /// <summary>
    /// Liefert den minimalen Ausgangsdruck
    /// </summary>
    /// <returns></returns>
    public Druck GetMinAusgangsDruck()
    {
      // With no pump or no pump product, the range falls back to the constants, for example 1800
      // hPa.
      if (Pumpe?.Produkt == null)
      {
        return Druck.FromHPa(FK5Merkmale.MinimalerAusgangsDruckInhPa);
      }
      return Druck.FromHPa(Pumpe.Produkt.MinP);
    }

    /// <summary>
    /// Liefert den maximalen Ausgangsdruck
    /// </summary>
    /// <returns></returns>
    public Druck GetMaxAusgangsDruck()
    {
      // Without a pump product this returns 4700 hPa.
      if (Pumpe?.Produkt == null)
      {
        return Druck.FromHPa(FK5Merkmale.MaximalerAusgangsDruckInhPa);
      }
      return Druck.FromHPa(Pumpe.Produkt.MaxP);
    }

    #endregion

    public new Pumpe Pumpe => base.Pumpe;
  }
}
