/*
 * Supplies pressure-loss data for the producer flow segment (Vorlauf2). It reads the Kv and Zeta
 * values from the owning exchanger's producer features each time they are requested. Nothing is
 * cached, so replacing or editing Merkmale takes effect on the next read.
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
  [Serializable]
  public class ThermischerTauscherErzeugerDruckverlustBerechnungsService : IDruckverlustDurchKvOderZetaWert
  {
    /// <summary>
    /// The back-reference to the owning exchanger; every value below is read through it.
    /// </summary>
    private readonly ThermischerTauscher _thermischerTauscher;

    public ThermischerTauscherErzeugerDruckverlustBerechnungsService(ThermischerTauscher thermischerTauscher)
    {
      _thermischerTauscher = thermischerTauscher;
    }

    /// <summary>
    /// Passes null through when the producer has no Kv value; the same holds for the Zeta value.
    /// </summary>
    public KvWert? KvWert => _thermischerTauscher.Merkmale.Erzeuger.KvWert;

    public ZetaWert? ZetaWert => _thermischerTauscher.Merkmale.Erzeuger.ZetaWert;

    /// <summary>
    /// A fixed label that is the same for every instance.
    /// </summary>
    public string GetBeschreibung() => "WT-Erzeuger-Vorlauf";
  }
}
