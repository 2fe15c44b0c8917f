/*
 * Holds one consumer and one producer feature object per exchanger; both are get-only, so they are
 * changed in place and never replaced.
 */
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher
{
  [Serializable]
  public class WärmeTauscherMerkmale : BauteilMerkmale
  {
    public ThermischerVerbraucherMitKvOderZetaWertMerkmale Verbraucher { get; } = new ThermischerVerbraucherMitKvOderZetaWertMerkmale();
    public ThermischerErzeugerMerkmale Erzeuger { get; } = new ThermischerErzeugerMerkmale();
  }
}
