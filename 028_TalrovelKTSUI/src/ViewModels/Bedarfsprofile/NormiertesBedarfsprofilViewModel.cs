/*
 * Wraps one normed demand profile (from a reference or a special building type) for binding. The
 * building type, the reference quantity and the specific demand read and write through to the
 * wrapped profile, as Name and Beschreibung do in the base.
 */
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;

namespace Talrovel.KTS.UI.ViewModels.Bedarfsprofile
{
  public class NormiertesBedarfsprofilViewModel : BedarfsprofilViewModel
  {
    public NormiertesBedarfsprofilViewModel(NormiertesBedarfsprofil normiertesBedarfsprofil)
      : base(normiertesBedarfsprofil)
    {
    }

    private NormiertesBedarfsprofil NormiertesBedarfsprofil => (NormiertesBedarfsprofil)Bedarfsprofil;

    public string GebäudeTyp
    {
      get { return NormiertesBedarfsprofil.GebäudeTyp; }
      set
      {
        NormiertesBedarfsprofil.GebäudeTyp = value;
        OnPropertyChanged();
      }
    }

    public double SpezifischerBedarf
    {
      get { return NormiertesBedarfsprofil.SpezifischerBedarf; }
      set
      {
        NormiertesBedarfsprofil.SpezifischerBedarf = value;
        OnPropertyChanged();
      }
    }

    public double BezugsgrößeWert
    {
      get { return NormiertesBedarfsprofil.BezugsgrößeWert; }
      set
      {
        NormiertesBedarfsprofil.BezugsgrößeWert = value;
        OnPropertyChanged();
      }
    }

    public string BezugsgrößeBezeichnung
    {
      get { return NormiertesBedarfsprofil.BezugsgrößeBezeichnung; }
      set
      {
        NormiertesBedarfsprofil.BezugsgrößeBezeichnung = value;
        OnPropertyChanged();
      }
    }
  }
}
