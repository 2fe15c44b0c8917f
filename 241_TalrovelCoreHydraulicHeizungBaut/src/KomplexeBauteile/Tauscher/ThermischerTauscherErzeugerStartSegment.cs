/*
 * Models the producer-side flow segment (Vorlauf2) of an exchanger. Its Kv/Zeta pressure loss
 * comes from the producer service passed to the base class. Its content is read live from the
 * owning exchanger's producer features. It holds a reference back to the exchanger, so it stays in
 * step with later changes to Merkmale.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

using System;


namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher
{
  /// <summary>
  /// Vorlaufsegment der Erzeugerseite eines Tauschers. Der Druckverlust wird über den
  /// <see cref="ThermischerTauscherErzeugerDruckverlustBerechnungsService"/> ermittelt.
  /// </summary>
  [Serializable]
  public class ThermischerTauscherErzeugerStartSegment : SegmentMitKvOderZetaWert, IEinbauteilMitInhalt
  {
    /// <summary>
    /// Used only to read the producer content; the pressure-loss values reach the base through the
    /// service.
    /// </summary>
    private readonly ThermischerTauscher _thermischerTauscher;

    /// <summary>
    /// The service and connections go straight to the base; the exchanger builds them and passes
    /// them in.
    /// </summary>
    public ThermischerTauscherErzeugerStartSegment(ThermischerTauscher thermischerTauscher, ThermischerTauscherErzeugerDruckverlustBerechnungsService service, 
      AnschlussCollection anschlüsse) :
      base(service, anschlüsse)
    {
      _thermischerTauscher = thermischerTauscher;
    }

    /// <summary>
    /// Falls back to zero when no fixed producer content is set, so callers never receive null.
    /// </summary>
    public Volumen Inhalt => _thermischerTauscher.Merkmale.Erzeuger.FestgelegterInhalt ?? Volumen.Zero;
  }
}
