/*
 * Holds two optional pipe-size reduction settings, keeps them in the document's stored sizing
 * options, and decides from the available pressure per metre whether each may be switched on. Both
 * settings are read and written through a lazily loaded options object from the document
 * repository. Each real change is saved and then reported to the options handler, which passes on
 * a component-or-section change and an options change. The available pressure gradient is only
 * held in memory, and any change to it re-raises every property so the enable flags and tooltip
 * update.
 */
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Services.Events;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
  public interface IVariableNennweitenBerechnungsOptionen
  {
    bool StockwerkUndEinzelzuleitungenNachFließgDimensionieren { get; set; }
    bool HauptVerteilungsleitungenTendenziellKleiner { get; set; }
    double? VerfügbaresDruckgefälle { get; set; }

    double EineOptionMinimumDruckProMeter { get; }
    double ZweiOptionenMinimumDruckProMeter { get; }

    bool CanActivateStockwerkUndEinzelzuleitungenNachFließgDimensionieren { get; }
    bool CanActivateHauptVerteilungsleitungenTendenziellKleiner { get; }
    string AktivierungsToolTip { get; }
  }

  public class VariableNennweitenBerechnungsOptionen : IVariableNennweitenBerechnungsOptionen, INotifyPropertyChanged,
    IHydraulikOptionenChangedSubscriber
  {
    public event PropertyChangedEventHandler PropertyChanged;
    private readonly IOptionsChangedHandler _optionsChangedHandler;
    private readonly Func<IDocumentDataRepository> _documentDataRepositoryFactory;
    private TrinkwasserDimensionierungsOptionen _model;

    /// <summary>
    /// The first access loads from the repository and caches the result; setting _model to null
    /// forces the next access to reload it.
    /// </summary>
    private TrinkwasserDimensionierungsOptionen Model => _model ??= _documentDataRepositoryFactory?.Invoke()?.LoadObject<TrinkwasserDimensionierungsOptionen>();
    private double? _verfügbaresDruckgefälle;

    public VariableNennweitenBerechnungsOptionen(IOptionsChangedHandler optionsChangedHandler, Func<IDocumentDataRepository> documentDataRepositoryFactory)
    {
      _optionsChangedHandler = optionsChangedHandler;
      _documentDataRepositoryFactory = documentDataRepositoryFactory;
    }

    /// <summary>
    /// Drops the cached options so the next read picks up values changed elsewhere, then raises
    /// PropertyChanged with an empty name, which bindings treat as a change to every property.
    /// </summary>
    public void OnHydraulikOptionenChanged(HydraulikOptionenChangedEvent evt)
    {
      _model = null;
      OnPropertyChanged(string.Empty);
    }

    /// <summary>
    /// Saves before notifying, so receivers of either event that read the document see the new
    /// value.
    /// </summary>
    private void SaveModel()
    {
      _documentDataRepositoryFactory.Invoke().SaveObject(Model);
      _optionsChangedHandler.BauteilOderTeilstreckenPropertyChangedHandler(new BauteilOderTeilstreckenPropertyChangedEvent());
      _optionsChangedHandler.HydraulikOptionenChangedHandler(new HydraulikOptionenChangedEvent());
    }

    public bool StockwerkUndEinzelzuleitungenNachFließgDimensionieren
    {
      get => Model.NennweitenBerechnungsOptionen.StockwerkUndEinzelzuleitungenNachFließgDimensionieren;
      set
      {
        // An unchanged value returns early, so re-binding the same value causes no save and no
        // event cascade.
        if (Model.NennweitenBerechnungsOptionen.StockwerkUndEinzelzuleitungenNachFließgDimensionieren == value)
        {
          return;
        }

        Model.NennweitenBerechnungsOptionen.StockwerkUndEinzelzuleitungenNachFließgDimensionieren = value;
        SaveModel();
        // Raises a change for every property, because each enable flag depends on the other
        // option.
        OnPropertyChanged(string.Empty);
      }
    }

    public bool HauptVerteilungsleitungenTendenziellKleiner
    {
      get => Model.NennweitenBerechnungsOptionen.HauptVerteilungsleitungenTendenziellKleiner;
      set
      {
        if (Model.NennweitenBerechnungsOptionen.HauptVerteilungsleitungenTendenziellKleiner == value)
        {
          return;
        }

        Model.NennweitenBerechnungsOptionen.HauptVerteilungsleitungenTendenziellKleiner = value;
        SaveModel();
        OnPropertyChanged(string.Empty);
      }
    }

    public double EineOptionMinimumDruckProMeter => 5;

    public double ZweiOptionenMinimumDruckProMeter => 8;

    /// <summary>
    /// Not saved with the document; it is only held here until set again.
    /// </summary>
    public double? VerfügbaresDruckgefälle
    {
      get => _verfügbaresDruckgefälle;
      set
      {
        if (_verfügbaresDruckgefälle == value)
        {
          return;
        }

        _verfügbaresDruckgefälle = value;
        OnPropertyChanged(string.Empty);
      }
    }

    public bool CanActivateStockwerkUndEinzelzuleitungenNachFließgDimensionieren
    {
      get
      {
        // Below 8 both options are limited. Examples: null → true; 9 → true; 6 with the main
        // option off → true, or on → false; 4 → false.
        if (VerfügbaresDruckgefälle.HasValue && !(VerfügbaresDruckgefälle >= ZweiOptionenMinimumDruckProMeter))
        {
          return VerfügbaresDruckgefälle >= EineOptionMinimumDruckProMeter && !HauptVerteilungsleitungenTendenziellKleiner;
        }
        return true;
      }
    }

    /// <summary>
    /// Mirrors the rule above with the two options swapped, so under 8 hPa/m only one option can be
    /// on.
    /// </summary>
    public bool CanActivateHauptVerteilungsleitungenTendenziellKleiner
    {
      get
      {
        if (VerfügbaresDruckgefälle.HasValue && !(VerfügbaresDruckgefälle >= ZweiOptionenMinimumDruckProMeter))
        {
          return VerfügbaresDruckgefälle >= EineOptionMinimumDruckProMeter && !StockwerkUndEinzelzuleitungenNachFließgDimensionieren;
        }
        return true;
      }
    }

    public string AktivierungsToolTip
    {
      get
      {
        // F0 prints the thresholds as 5 and 8. F1 prints the current value to one decimal, for
        // example 7.46 as 7.5, with the current culture's decimal separator.
        string toolTip = $"Ist nur aktivierbar, wenn der verfügbare Druck im ungünstigsten Entnahme-Fließweg mindestens {EineOptionMinimumDruckProMeter:F0} hPa/m beträgt." +
          $"\r\nSollen beide Optionen aktiviert werden, muss der verfügbare Druck sogar mindestens {ZweiOptionenMinimumDruckProMeter:F0} hPa/m betragen.";
        if (VerfügbaresDruckgefälle != null)
        {
          toolTip += $"\r\nAktuell verfügbar: {VerfügbaresDruckgefälle.Value:F1} hPa/m";
        }

        return toolTip;
      }
    }

    /// <summary>
    /// CallerMemberName fills in the caller's name when no argument is given, but every call here
    /// passes an empty string.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
