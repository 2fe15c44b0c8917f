/*
 * Models a heat exchanger that acts as a heat consumer on one circuit and a heat generator on the
 * other. Explicit interface implementations map each role onto its own pair of segments: the
 * consumer role uses Vorlauf1 and Rücklauf1, the generator role uses Vorlauf2 and Rücklauf2. Most
 * values are forwarded read-only from Merkmale.Verbraucher or Merkmale.Erzeuger, so those settings
 * hold the configured data.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Collections.Generic;
using Talrovel.Common.DomainTypes;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Fluid.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher
{
  /// <summary>
  /// Wärmetauscher mit mehreren Segmenten, der die Schnittstellen eines thermischen Verbrauchers und eines Wärmeerzeugers realisiert. Die jeweiligen
  /// Segmente sind als <see cref="ThermischerTauscherVerbraucherSegment"/> und <see cref="ThermischerTauscherErzeugerStartSegment"/>
  /// umgesetzt und werden mit Anschlüssen verbunden, damit sich ein Wärmetauscher bilden kann.
  /// </summary>
  [Serializable]
  [BauteilRegistration]
  [ComponentKind(componentTrade.Heizung, componentKind.WärmeTauscher)]
  public class WärmeTauscher : ThermischerTauscher, IWärmeErzeuger, IThermischerVerbraucher, IThermischerErzeugerMitZirkulation, IThermischerVerbraucherEinbauteile, IThermischerErzeugerEinbauteile 
  {
    /// <summary>
    /// Passes the heating-water flow and return media to the base class, in that order.
    /// </summary>
    public WärmeTauscher() : base(Medium.HeizwasserVorlauf, Medium.HeizwasserRücklauf)
    {
    }
   
    /// <summary>
    /// Both consumer connections take Anschluss1 of the first segment pair, keeping this circuit
    /// apart from the generator side.
    /// </summary>
    Anschluss IThermischerVerbraucher.VorlaufAnschluss => Vorlauf1.Anschluss1;
    Anschluss IThermischerVerbraucher.RücklaufAnschluss => Rücklauf1.Anschluss1;
    Leistung? IThermischerVerbraucher.Leistung => Merkmale.Verbraucher.Leistung;

    IThermischerVerbraucherMerkmale IThermischerVerbraucher.Merkmale => Merkmale.Verbraucher;

    /// <summary>
    /// A missing fixed content yields Volumen.Zero instead of null, so callers always get a usable
    /// volume.
    /// </summary>
    Volumen IThermischerVerbraucher.BauteilInhalt => Merkmale.Verbraucher.FestgelegterInhalt ?? Volumen.Zero;


    ThermischerErzeugerMerkmale IThermischerErzeuger.Merkmale => Merkmale.Erzeuger;

    Temperatur? IThermischerErzeugerMitZirkulation.VorlaufTemperatur => Merkmale.Erzeuger.FestgelegteVorlaufTemperatur;
    Temperatur? IThermischerErzeugerMitZirkulation.RücklaufTemperatur => Merkmale.Erzeuger.FestgelegteRücklaufTemperatur;
    /// <summary>
    /// Forwards to the class's own BerechneteLeistung, so a value set through this interface is
    /// also visible on the class.
    /// </summary>
    Leistung? IThermischerErzeugerMitZirkulation.BerechneteLeistung { get => BerechneteLeistung; set => BerechneteLeistung = value; }
    /// <summary>
    /// An auto-property with its own storage, reachable only through this interface and not tied to
    /// Merkmale.
    /// </summary>
    Temperatur? IThermischerErzeugerMitZirkulation.BerechneteRücklaufTemperatur { get; set; }
    Temperatur IThermischerErzeugerMitZirkulation.MaximumTemperaturregler => Merkmale.Erzeuger.MaximumTemperaturregler;
    Temperatur IThermischerErzeugerMitZirkulation.SicherheitsTemperaturBegrenzung => Merkmale.Erzeuger.SicherheitsTemperaturBegrenzung;
    

    Anschluss IThermischerErzeuger.RücklaufAnschluss => Rücklauf2.Anschluss1;
    Anschluss IThermischerErzeuger.VorlaufAnschluss => Vorlauf2.Anschluss1;
    Leistung? IThermischerErzeuger.AbgabeLeistung => Merkmale.Erzeuger.AbgabeLeistung;
    /// <summary>
    /// Set from outside rather than read from the generator settings.
    /// </summary>
    Volumen IThermischerErzeuger.AnlagenVolumen { get; set; }
    string IThermischerErzeuger.FestgelegteFluidId => Merkmale.Erzeuger.FestgelegteFluidId;


    /// <summary>
    /// Builds a new array on every access, listing this role's flow and return segments.
    /// </summary>
    IEnumerable<Einbauteil> IThermischerVerbraucherEinbauteile.VerbraucherEinbauteile => new Einbauteil[] { this.Vorlauf1, this.Rücklauf1 };
    IEnumerable<Einbauteil> IThermischerErzeugerEinbauteile.ErzeugerEinbauteile => new Einbauteil[] { this.Vorlauf2, this.Rücklauf2 };
  }
}
