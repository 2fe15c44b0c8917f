/*
 * Shows one heating circuit. Its angle-count and pipe-length texts are read live from the shared
 * WärmeerzeugungViewModel, while the product sequence name and the circuit bitmap are set from
 * outside.
 */
using System.Drawing;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Controls
{
  public class HeizkreisViewModel : TalrovelDialogViewModel
  {
    private string _produktFolgeName;
    private Bitmap _heizkreisBitmap;

    public WärmeerzeugungViewModel WärmeerzeugungViewModel { get; }

    public HeizkreisViewModel(WärmeerzeugungViewModel wärmeerzeugungViewModel)
    {
      WärmeerzeugungViewModel = wärmeerzeugungViewModel;

    }
    public string AnzahlWinkelText => $"{WärmeerzeugungViewModel.AnzahlWinkel} Winkel";

    public string ProduktFolgeName
    {
      get => _produktFolgeName;
      set
      {
        _produktFolgeName = value;
        OnPropertyChanged(nameof(ProduktFolgeName));
      }
    }


    public string LeitungsLängeInMetern => $"{WärmeerzeugungViewModel.RohrlängeInMeter} m";
    public Bitmap HeizkreisBitmap
    {
      get => _heizkreisBitmap;
      set
      {
        _heizkreisBitmap = value;
        // An empty property name signals that all properties changed, so the derived texts refresh
        // together with the picture.
        OnPropertyChanged(string.Empty);
      }
    }
  }
}
