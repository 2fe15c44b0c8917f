/*
 * Builds a two-sided exchanger as a composite component: a consumer side (Vorlauf1/Rücklauf1) and
 * a producer side (Vorlauf2/Rücklauf2). The constructor first creates the two pressure-loss
 * services and then the segments that use them. It then lists the segments as built-in parts,
 * exposes their outer connections and joins each side's inner connections in an internal node. The
 * services and segments keep a reference back to this instance and read Kv, Zeta and content from
 * Merkmale on every access, so Merkmale must be set before any of those values are read.
 */
using System;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher
{
  /// <summary>
  /// Basis für Wärme- und Kältetauscher als mehrteiliges Bauteil.
  /// </summary>
  /// <remarks>
  /// Die Verbraucherseite besteht aus Vorlauf1 und Rücklauf1, die Erzeugerseite aus Vorlauf2 und Rücklauf2.
  /// Beide Seiten sind jeweils über einen internen Knoten verbunden.
  /// </remarks>
  [Serializable]
  public abstract class ThermischerTauscher : KomplexesBauteil
  {
    /// <summary>
    /// Created once per instance and handed to Vorlauf1; it reads the consumer Kv/Zeta values from
    /// this exchanger on demand.
    /// </summary>
    private ThermischerTauscherVerbraucherDruckverlustBerechnungsService _verbraucherService;
    private ThermischerTauscherErzeugerDruckverlustBerechnungsService _erzeugerService;
    private Leistung? _berechneteLeistung;

    /// <summary>
    /// Vorlaufsegment der Verbraucherseite.
    /// </summary>
    public ThermischerTauscherVerbraucherSegment Vorlauf1 { get; }
    /// <summary>
    /// A plain two-connection part with no Kv/Zeta service of its own, unlike Vorlauf1.
    /// </summary>
    public BauteilMitZweiAnschlüssen Rücklauf1 { get; }

    
    /// <summary>
    /// Producer-side flow segment; its pressure loss comes from the producer service.
    /// </summary>
    public ThermischerTauscherErzeugerStartSegment Vorlauf2 { get; }
    public BauteilMitZweiAnschlüssen Rücklauf2 { get; }
 

    /// <summary>
    /// A new array on each read; derived classes override it with their own type names.
    /// </summary>
    public override string[] TypNamen => new string[] { Resources.BauteilTyp_Wärmeübertrager, Resources.BauteilTyp_Wärmeerzeuger };

    /// <summary>
    /// Merkmale der Verbraucher- und der Erzeugerseite des Tauschers.
    /// </summary>
    public new WärmeTauscherMerkmale Merkmale { get => (WärmeTauscherMerkmale)base.Merkmale; set => base.Merkmale = value; }

    /// <summary>
    /// Every write is copied into Merkmale.Verbraucher.Leistung, so Merkmale must not be null when
    /// this is set.
    /// </summary>
    protected Leistung? BerechneteLeistung { get => _berechneteLeistung; set { _berechneteLeistung = value; Merkmale.Verbraucher.Leistung = _berechneteLeistung; } }

    /// <summary>
    /// Appends a space and the kW display string only when a calculated power exists; otherwise the
    /// result is DisplayName alone.
    /// </summary>
    public override string TechnischeDaten => DisplayName + (_berechneteLeistung.HasValue ? " " + Talrovel.Common.DomainTypes.Globalization.LeistungKwGlobalizer.Global.GetDisplayString(_berechneteLeistung.Value) : string.Empty);
    
    /// <summary>
    /// Both media are applied to every connection: vorlaufMedium to the vl1/vl2 pairs and
    /// rücklaufMedium to the rl1/rl2 pairs.
    /// </summary>
    protected ThermischerTauscher(Medium vorlaufMedium, Medium rücklaufMedium)
    {
      // The services are created first because the segment constructors below need them.
      _verbraucherService = new ThermischerTauscherVerbraucherDruckverlustBerechnungsService(this);
      _erzeugerService = new ThermischerTauscherErzeugerDruckverlustBerechnungsService(this);
      // The outer connection "vl1" is typed Vorlauf and the inner "vl1-int" Rücklauf; every other
      // connection in this constructor is Undefinierter.
      Vorlauf1 = new ThermischerTauscherVerbraucherSegment(this, _verbraucherService, new AnschlussCollection(
        ThermischerAnschluss.CreateAnschluss(vorlaufMedium, Anschlusstyp.Vorlauf, "vl1"),
        ThermischerAnschluss.CreateAnschluss(vorlaufMedium, Anschlusstyp.Rücklauf, "vl1-int")));
      // The two connections are passed as a connected pair; "rl1-int" is the inner end that the
      // primaer node uses.
      Rücklauf1 = new BauteilMitZweiAnschlüssen(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(
         ThermischerAnschluss.CreateAnschluss(rücklaufMedium, Anschlusstyp.Undefinierter, "rl1"),
         ThermischerAnschluss.CreateAnschluss(rücklaufMedium, Anschlusstyp.Undefinierter, "rl1-int")));

      // Built like Vorlauf1 but with the producer service and the producer segment type.
      Vorlauf2 = new ThermischerTauscherErzeugerStartSegment(this, _erzeugerService, new AnschlussCollection(
          ThermischerAnschluss.CreateAnschluss(vorlaufMedium, Anschlusstyp.Undefinierter, "vl2"),
          ThermischerAnschluss.CreateAnschluss(vorlaufMedium, Anschlusstyp.Undefinierter, "vl2-int")));
      Rücklauf2 = new BauteilMitZweiAnschlüssen(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(
         ThermischerAnschluss.CreateAnschluss(rücklaufMedium, Anschlusstyp.Undefinierter, "rl2"),
         ThermischerAnschluss.CreateAnschluss(rücklaufMedium, Anschlusstyp.Undefinierter, "rl2-int")));

      // The order here is consumer flow, consumer return, producer flow, producer return.
      Einbauteile = new Einbauteil[] { Vorlauf1, Rücklauf1, Vorlauf2, Rücklauf2};
      // Only the Anschluss1 ends ("vl1", "rl1", "vl2", "rl2") become the external connections; the
      // "-int" ends stay internal.
      Anschlüsse = new AnschlussCollection(Vorlauf1.Anschluss1, Rücklauf1.Anschluss1, Vorlauf2.Anschluss1, Rücklauf2.Anschluss1);
      
      // "primaer" joins the inner ends of the consumer segments and "sekundaer" those of the
      // producer segments, so each side forms its own closed path through the exchanger.
      InterneKnoten = new Talrovel.Core.PipeNetwork.Model.NetworkNode[] { NetworkNode.CreateInternalNode("primaer", 
        Vorlauf1.Anschluss2, Rücklauf1.Anschluss2), NetworkNode.CreateInternalNode("sekundaer", Vorlauf2.Anschluss2, Rücklauf2.Anschluss2) };

      // Set last; the segments and services only read Merkmale when they are queried, so nothing
      // above dereferences it during construction.
      Merkmale = new WärmeTauscherMerkmale();
    }
  };
}
