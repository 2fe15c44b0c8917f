/*
 * Wraps a circulation profile for binding: its circulation flow in l/h and the spread between the
 * hot water and the circulation return in K read and write through to the profile.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Services.Bedarfsermittlung;

namespace Talrovel.KTS.UI.ViewModels.Bedarfsprofile
{
  public class ZirkulationsProfilViewModel : BedarfsprofilViewModel
  {
    public ZirkulationsProfilViewModel(ZirkulationsProfil zirkulationsProfil)
      : base(zirkulationsProfil)
    {
    }

    public ZirkulationsProfil ZirkulationsProfil => (ZirkulationsProfil)Bedarfsprofil;

    public double? ZirkulationsVolumenstromInLtrProH
    {
      get { return ZirkulationsProfil.ZirkulationsVolumenstrom?.InLtrProH; }
      set
      {
        ZirkulationsProfil.ZirkulationsVolumenstrom = value.HasValue ? Volumenstrom.FromLtrProH(value.Value) : (Volumenstrom?)null;
        OnPropertyChanged();
      }
    }

    public double? PwhCSpreizungInKelvin
    {
      get { return ZirkulationsProfil.PwhCSpreizung?.InKelvin; }
      set
      {
        ZirkulationsProfil.PwhCSpreizung = value.HasValue ? TemperaturDifferenz.FromKelvin(value.Value) : (TemperaturDifferenz?)null;
        OnPropertyChanged();
      }
    }
  }
}
