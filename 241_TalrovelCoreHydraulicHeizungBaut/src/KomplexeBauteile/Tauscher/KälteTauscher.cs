/*
 * Defines the cooling heat exchanger on top of the shared exchanger base. The consumer-side
 * interfaces map onto Vorlauf1/Rücklauf1 and the consumer part of Merkmale. The producer-side
 * interfaces map onto Vorlauf2/Rücklauf2 and the producer part. The base builds all four segments
 * and internal nodes, so this class only chooses the chilled-water media and wires interface
 * members to existing state. Most members are read live from Merkmale, so edits to the feature
 * objects show through the interfaces without any refresh call.
 */
using Talrovel.Common.DomainTypes;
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
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Fluid.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher
{
  /// <summary>
  /// Kältetauscher mit einer Verbraucherseite (Vorlauf1/Rücklauf1) und einer Erzeugerseite (Vorlauf2/Rücklauf2).
  /// </summary>
  [Serializable]
  [BauteilRegistration]
  [ComponentKind(componentTrade.Heizung, componentKind.KälteTauscher)]
  public class KälteTauscher : ThermischerTauscher, IKälteErzeuger, IThermischerVerbraucher, IThermischerErzeugerMitZirkulation, IThermischerVerbraucherEinbauteile, IThermischerErzeugerEinbauteile
  {
    /// <summary>
    /// A new array is built on each read, and the second type name replaces the base's
    /// heat-producer entry with the cold-producer one.
    /// </summary>
    public override string[] TypNamen => new string[] { Resources.BauteilTyp_Wärmeübertrager, Resources.BauteilTyp_Kälteerzeuger };

    /// <summary>
    /// Both media are used for every connection the base creates: the flow medium for both Vorlauf
    /// segments and the return medium for both Rücklauf segments.
    /// </summary>
    public KälteTauscher() : base(Medium.KaltwasserVorlauf, Medium.KaltwasserRücklauf)
    {
    }

    /// <summary>
    /// Only the outer connection (Anschluss1) of each segment is exposed; Anschluss2 is the side
    /// that the base ties into an internal node.
    /// </summary>
    Anschluss IThermischerVerbraucher.VorlaufAnschluss => Vorlauf1.Anschluss1;
    Anschluss IThermischerVerbraucher.RücklaufAnschluss => Rücklauf1.Anschluss1;
    /// <summary>
    /// The base's BerechneteLeistung setter writes into this same field, so after a calculation
    /// this returns the calculated power, and setting it to null clears it.
    /// </summary>
    Leistung? IThermischerVerbraucher.Leistung => Merkmale.Verbraucher.Leistung;

    IThermischerVerbraucherMerkmale IThermischerVerbraucher.Merkmale => Merkmale.Verbraucher;

    /// <summary>
    /// When no fixed content is set, the consumer side reports zero volume instead of null.
    /// </summary>
    Volumen IThermischerVerbraucher.BauteilInhalt => Merkmale.Verbraucher.FestgelegterInhalt ?? Volumen.Zero;


    ThermischerErzeugerMerkmale IThermischerErzeuger.Merkmale => Merkmale.Erzeuger;

    /// <summary>
    /// These are the fixed temperatures from the producer features; they stay null until they are
    /// set there.
    /// </summary>
    Temperatur? IThermischerErzeugerMitZirkulation.VorlaufTemperatur => Merkmale.Erzeuger.FestgelegteVorlaufTemperatur;
    Temperatur? IThermischerErzeugerMitZirkulation.RücklaufTemperatur => Merkmale.Erzeuger.FestgelegteRücklaufTemperatur;
    /// <summary>
    /// Routes through the base property so a write also updates Merkmale.Verbraucher.Leistung.
    /// </summary>
    Leistung? IThermischerErzeugerMitZirkulation.BerechneteLeistung { get => BerechneteLeistung; set => BerechneteLeistung = value; }
    /// <summary>
    /// Stored only on this instance; it is not written to Merkmale, so it is not part of the
    /// feature set the services read.
    /// </summary>
    Temperatur? IThermischerErzeugerMitZirkulation.BerechneteRücklaufTemperatur { get; set; }
    Temperatur IThermischerErzeugerMitZirkulation.MaximumTemperaturregler => Merkmale.Erzeuger.MaximumTemperaturregler;
    Temperatur IThermischerErzeugerMitZirkulation.SicherheitsTemperaturBegrenzung => Merkmale.Erzeuger.SicherheitsTemperaturBegrenzung;


    /// <summary>
    /// The producer side uses the outer connections of Vorlauf2 and Rücklauf2, mirroring the
    /// consumer mapping above.
    /// </summary>
    Anschluss IThermischerErzeuger.RücklaufAnschluss => Rücklauf2.Anschluss1;
    Anschluss IThermischerErzeuger.VorlaufAnschluss => Vorlauf2.Anschluss1;
    Leistung? IThermischerErzeuger.AbgabeLeistung => Merkmale.Erzeuger.AbgabeLeistung;
    /// <summary>
    /// A plain auto-property held on the instance, independent of Merkmale.
    /// </summary>
    Volumen IThermischerErzeuger.AnlagenVolumen { get; set; }
    string IThermischerErzeuger.FestgelegteFluidId => Merkmale.Erzeuger.FestgelegteFluidId;


    /// <summary>
    /// Each side yields exactly its two segments, built as a new array on every read; the full set
    /// of four is held in the base's Einbauteile.
    /// </summary>
    IEnumerable<Einbauteil> IThermischerVerbraucherEinbauteile.VerbraucherEinbauteile => new Einbauteil[] { this.Vorlauf1, this.Rücklauf1 };
    IEnumerable<Einbauteil> IThermischerErzeugerEinbauteile.ErzeugerEinbauteile => new Einbauteil[] { this.Vorlauf2, this.Rücklauf2 };
  }
}
