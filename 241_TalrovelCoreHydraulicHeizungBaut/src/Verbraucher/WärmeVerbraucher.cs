/*
 * Models an abstract heat consumer as a series component whose flow side (Vorlauf) and return side
 * (Rücklauf) are each a part with two connections. The constructor stores the characteristics and
 * calls Init. Init either builds default segments or takes the supplied parts, names the outer
 * connections with the prefix, and flattens both sides into Einbauteile. Each segment takes an
 * equal share of the consumer's total content. The characteristics class raises a change
 * notification only when a value actually differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher {
  [Serializable]
  public abstract class WärmeVerbraucher : ReihenBauteil, IWärmeVerbraucher {
    public BauteilMitZweiAnschlüssen Vorlauf { get; private set; }

    public BauteilMitZweiAnschlüssen Rücklauf { get; private set; }

    /// <summary>
    /// Init is virtual and is called from here, so an override runs before the derived class's
    /// constructor body.
    /// </summary>
    protected WärmeVerbraucher(WärmeVerbraucherMerkmale merkmale, string anschlussNamenPrefix,
      BauteilMitZweiAnschlüssen vorlauf = null, BauteilMitZweiAnschlüssen rücklauf = null) {
      Merkmale = merkmale;
      Init(vorlauf, rücklauf, anschlussNamenPrefix);
    }

    protected virtual void Init(BauteilMitZweiAnschlüssen vorlauf = null, BauteilMitZweiAnschlüssen rücklauf = null,
      string anschlussNamenPrefix = "") {
      // The default flow segment's first connection (external thread) becomes the outer
      // VorlaufAnschluss. Its second connection is an internal-thread one named from that
      // temporary name plus "Int". For a supplied part, its Anschluss1 is used as the outer
      // connection.
      if (vorlauf == null) {
        this.VorlaufAnschluss =
          HeizungsAnschluss.CreateVorlauf(Anschlusstyp.Außengewinde, "Vorlauf");
        vorlauf = new WärmeVerbraucherSegment(this, new AnschlussCollection(
          VorlaufAnschluss,
          HeizungsAnschluss.CreateVorlauf(Anschlusstyp.Innengewinde, VorlaufAnschluss.Name + "Int")
        ));
      } else
        this.VorlaufAnschluss = vorlauf.Anschluss1;

      // The return side mirrors the flow side: the outer connection is the segment's second
      // connection, or Anschluss2 of a supplied part.
      if (rücklauf == null) {
        this.RücklaufAnschluss =
          HeizungsAnschluss.CreateRücklauf(Anschlusstyp.Innengewinde, "Rücklauf");
        rücklauf = new WärmeVerbraucherSegment(this, new AnschlussCollection(
          HeizungsAnschluss.CreateRücklauf(Anschlusstyp.Außengewinde, RücklaufAnschluss.Name + "Int"),
          RücklaufAnschluss
        ));
      } else
        this.RücklaufAnschluss = rücklauf.Anschluss2;

      // Only the outer connections get the prefix, and a supplied part's own connection is renamed
      // here. With prefix "A", the outer connection becomes "AVorlauf" while the inner one keeps
      // "VorlaufInt".
      VorlaufAnschluss.Name = anschlussNamenPrefix + "Vorlauf";
      Vorlauf = vorlauf;
      RücklaufAnschluss.Name = anschlussNamenPrefix + "Rücklauf";
      Rücklauf = rücklauf;

      // A series part contributes its own Einbauteile rather than itself, so Einbauteile is a flat
      // list with the flow parts first and then the return parts.
      IEnumerable<BauteilMitZweiAnschlüssen> vorlaufTeile;
      if (!(vorlauf is ReihenBauteil))
        vorlaufTeile = new BauteilMitZweiAnschlüssen[] {vorlauf};
      else
        vorlaufTeile = (vorlauf as ReihenBauteil).Einbauteile;
      IEnumerable<BauteilMitZweiAnschlüssen> rücklaufTeile;
      if (!(rücklauf is ReihenBauteil))
        rücklaufTeile = new BauteilMitZweiAnschlüssen[] {rücklauf};
      else
        rücklaufTeile = (rücklauf as ReihenBauteil).Einbauteile;
      Einbauteile = vorlaufTeile.Concat(rücklaufTeile).ToArray();

      // Both casts require HeizungsAnschluss connections, so a supplied part with another
      // Anschluss type throws InvalidCastException here.
      Anschlüsse = new AnschlussCollection((HeizungsAnschluss) VorlaufAnschluss, (HeizungsAnschluss) RücklaufAnschluss);
    }

    public override string[] TypNamen => new[] {
      "Wärmeverbraucher"
    };

    [Serializable]
    public class WärmeVerbraucherSegment : BauteilMitZweiAnschlüssen, IIstBauteilMitAuslegungsAbhängigerBeschreibung,
      IEinbauteilMitInhalt {
      public WärmeVerbraucherSegment(WärmeVerbraucher parent,
        AnschlussCollection anschlüsse) {
        Anschlüsse = anschlüsse;
        ParentBauteil = parent;
      }

      public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        => $"{ParentBauteil.GetBeschreibung()} ({Anschluss1.Medium})";

      public WärmeVerbraucher ParentBauteil { get; }

      /// <summary>
      /// The parent's total content is split evenly across its Einbauteile that implement
      /// IEinbauteilMitInhalt. With two default segments and a FestgelegterInhalt of 4 L, each
      /// segment reports 2 L.
      /// </summary>
      public virtual Volumen Inhalt => ParentBauteil.BauteilInhalt /
                                       ParentBauteil.Einbauteile.OfType<IEinbauteilMitInhalt>().Count();
    }

    public WärmeVerbraucherMerkmale Merkmale {
      get => (WärmeVerbraucherMerkmale) base.Merkmale;
      set => base.Merkmale = value;
    }

    /// <summary>
    /// Explicit implementation that exposes the same object through the interface type.
    /// </summary>
    IWärmeVerbraucherMerkmale IWärmeVerbraucher.Merkmale => Merkmale;

    public Anschluss RücklaufAnschluss { get; private set; }

    public Anschluss VorlaufAnschluss { get; private set; }

    public Leistung? Leistung => Merkmale.Leistung;

    public virtual string GetBeschreibung() => HauptBauteil.DisplayName;

    /// <summary>
    /// Treated as zero when no content has been set.
    /// </summary>
    public virtual Volumen BauteilInhalt => Merkmale.FestgelegterInhalt ?? Volumen.Zero;

    /// <summary>
    /// F0 rounds the power to whole watts, so 1500.4 W gives DisplayName followed by " 1500W".
    /// Without a power value only DisplayName is returned.
    /// </summary>
    public override string TechnischeDaten =>
      DisplayName + (Merkmale.Leistung.HasValue ? $" {Merkmale.Leistung.Value.InWatt:F0}W" : string.Empty);
  }

  [Serializable]
  public abstract class WärmeVerbraucherMerkmale : BauteilMerkmale, IWärmeVerbraucherMerkmale {
    private Temperatur? _festgelegteVorlaufTemperatur;
    private Temperatur? _festgelegteRücklaufTemperatur;
    private Leistung? _leistung;
    private Volumen? _festgelegterInhalt;

    /// <summary>
    /// This setter and the three below store the value and notify only when the new value differs,
    /// so assigning the same value raises no event.
    /// </summary>
    public Temperatur? FestgelegteVorlaufTemperatur {
      get => _festgelegteVorlaufTemperatur;
      set {
        if (_festgelegteVorlaufTemperatur != value) {
          this._festgelegteVorlaufTemperatur = value;
          OnPropertyChanged(nameof(FestgelegteVorlaufTemperatur));
        }
      }
    }

    public Temperatur? FestgelegteRücklaufTemperatur {
      get => _festgelegteRücklaufTemperatur;
      set {
        if (_festgelegteRücklaufTemperatur != value) {
          this._festgelegteRücklaufTemperatur = value;
          OnPropertyChanged(nameof(FestgelegteRücklaufTemperatur));
        }
      }
    }

    public Leistung? Leistung {
      get => _leistung;
      set {
        if (_leistung != value) {
          this._leistung = value;
          OnPropertyChanged(nameof(Leistung));
        }
      }
    }

    public Volumen? FestgelegterInhalt {
      get => _festgelegterInhalt;
      set {
        if (_festgelegterInhalt != value) {
          this._festgelegterInhalt = value;
          OnPropertyChanged(nameof(FestgelegterInhalt));
        }
      }
    }
  }
}
