/*
 * Holds the settings of the FK5 station: a fixed system pressure stored as text, the
 * flow-calculation type of the second inlet, and the default output pressure range of 1800 to 4700
 * hPa. Both settable properties raise PropertyChanged only when the value actually changes. The
 * constructor marks the inherited single-consumer settings as relevant for flushing.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5
{
  [Serializable]
  public class FK5Merkmale : DruckRegulierungsEinheitMerkmale
  {
    #region Instance Members

    #region Konstruktoren

    public FK5Merkmale()
    {
      // FK5 consumers start out flushing-relevant; the adapter passes this value through.
      EinzelVerbraucher.IstSpülrelevant = true;
    }
    #endregion

    private string _festgelegeterAnlagenDruck;
    /// <summary>
    /// This starts at Bauteilmerkmale, but the nullable type lets callers reset it to null later.
    /// </summary>
    private DurchflussBerechnungsTyp? _durchflussBerechnungsTypZulauf2 = DurchflussBerechnungsTypZulauf2Default;

    /// <summary>
    /// Minimaler Ausgangsdruck für die Hydraulik.
    /// </summary>
    public const double MinimalerAusgangsDruckInhPa = 1800;

    /// <summary>
    /// Maximaler Ausgangsdruck für die Hydraulik.
    /// </summary>
    public const double MaximalerAusgangsDruckInhPa = 4700;

    /// <summary>
    /// Festgelegter Anlagendruck
    /// </summary>
    [UserValueProperty]
    public string FestgelegterAnlagenDruck
    {
      get { return _festgelegeterAnlagenDruck; }
      set
      {
        // The inequality check stops PropertyChanged from firing when the same string is assigned
        // again.
        if (_festgelegeterAnlagenDruck != value)
        {
          _festgelegeterAnlagenDruck = value;

          OnPropertyChanged("FestgelegterAnlagenDruck");
        }
      }
    }

    [UserValueProperty]
    public virtual DurchflussBerechnungsTyp? DurchflussBerechnungsTypZulauf2
    {
      get { return _durchflussBerechnungsTypZulauf2; }
      set
      {
        // An equal value returns early, so no change notification is raised.
        if (_durchflussBerechnungsTypZulauf2 == value)
        {
          return;
        }
        _durchflussBerechnungsTypZulauf2 = value;
        OnPropertyChanged(nameof(DurchflussBerechnungsTypZulauf2));
      }
    }

    /// <summary>
    /// Fk52TerZulaufMermaleToEinzelVerbraucherMerkmaleAdapter also uses this shared default when
    /// the stored type is null.
    /// </summary>
    public static DurchflussBerechnungsTyp DurchflussBerechnungsTypZulauf2Default => DurchflussBerechnungsTyp.Bauteilmerkmale;

    private void OnMerkmalePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
    {
      OnPropertyChanged(nameof(OnMerkmalePropertyChanged));
    }

    /// <summary>
    /// Copies the base entries into a new list and adds none of its own.
    /// </summary>
    public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
    {
      var ergebnisse = new List<KeyValuePair<string, string>>();

      ergebnisse.AddRange(base.GetDynamicProperties());

      return ergebnisse;
    }
    #endregion Instance Members
  }
}
