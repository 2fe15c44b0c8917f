/*
 * Keeps ZetaWert and KvWert mutually exclusive: assigning a value to either one sets the other to
 * null. ZetaWert starts at Zero and KvWert at null.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher {
  [Serializable]
  public class WärmeVerbraucherMitKvOderZetaWertMerkmale : WärmeVerbraucherMerkmale {
    private ZetaWert? _zetaWert = Talrovel.Common.Domaintypes.Hydraulik.ZetaWert.Zero;

    public ZetaWert? ZetaWert {
      get => _zetaWert;
      set {
        if (this._zetaWert != value) {
          this._zetaWert = value;
          if (this._zetaWert.HasValue)
            this.KvWert = null;
          this.OnPropertyChanged(nameof(ZetaWert));
        }
      }
    }

    private KvWert? _kvWert;

    public KvWert? KvWert {
      get => _kvWert;
      set {
        if (this._kvWert != value) {
          this._kvWert = value;
          // Setting KvWert to 5 first sets ZetaWert to null, which notifies ZetaWert, and then
          // notifies KvWert. The nested set stops because null has no value.
          if (this._kvWert.HasValue)
            this.ZetaWert = null;
          this.OnPropertyChanged(nameof(KvWert));
        }
      }
    }
  }
}
