/*
 * Wraps a demand profile after DIN 4708 for binding: the demand index reads and writes through to
 * the wrapped DIN profile, whose change rebuilds the adapter's draw-offs.
 */
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;

namespace Talrovel.KTS.UI.ViewModels.Bedarfsprofile
{
  public class BedarfsprofilNachDin4708AdapterViewModel : BedarfsprofilViewModel
  {
    public BedarfsprofilNachDin4708AdapterViewModel(BedarfsprofilNachDin4708Adapter bedarfsprofilNachDin4708Adapter)
      : base(bedarfsprofilNachDin4708Adapter)
    {
    }

    public BedarfsprofilNachDin4708 BedarfsprofilNachDin4708 => ((BedarfsprofilNachDin4708Adapter)Bedarfsprofil).BedarfsprofilNachDin4708;

    public double Bedarfskennzahl
    {
      get { return BedarfsprofilNachDin4708.Bedarfskennzahl; }
      set
      {
        BedarfsprofilNachDin4708.Bedarfskennzahl = value;
        OnPropertyChanged();
      }
    }
  }
}
