/*
 * Edits the hydraulic balancing options held in the base class's Model. Valve authorities are
 * exposed as percent doubles and converted to and from Verhältnis. Each setter writes to Model and
 * raises PropertyChanged only when the value actually changes. LoadModel refills the combo-box
 * item lists, placing the current value first and the presets after it. The indexer checks ranges,
 * and IsValid combines those checks. When the options are confirmed, a changed control difference
 * triggers a warning; on Yes, the thermostat-head choices of affected components are cleared and
 * their ids are returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
  public class HydraulischerAbgleichOptionenEditorPanelViewModel : HydraulikOptionenEditorPanelViewModel<HeizungsHydraulischerAbgleichOptionenViewModel>, IHeizungsOptionenPanelViewModel, IConfirmChangedProperties
  {
    /// <summary>
    /// Evaluated only inside AgreeToChangedProperties, so the components are fetched when the
    /// options are confirmed, not when the panel is built.
    /// </summary>
    private readonly Func<IEnumerable<IRohrnetzBauteil>> _getAlleEinbauteileFunc;

    /// <summary>
    /// Connects MaximalZulässigerRestdruckString to the model. Its getter lambda reads Model at
    /// call time, and its setter lambda goes through SetMaximalZulässigerRestdruck, so change
    /// notification stays in one place.
    /// </summary>
    private readonly DruckverlustHPaGlobalizer _gMaximalZulässigerRestdruck;

    /// <summary>
    /// These preset lists are only read by InitializeControl and stay the same between loads.
    /// </summary>
    private readonly List<double> _thermostatVentilautoritätMinItemsPresets = new List<double>() { 20, 30, 40 };

    private readonly List<double> _thermostatVentilautoritätMaxItemsPresets = new List<double>() { 60, 70, 80, 90 };

    private readonly List<double> _thermostatVentilautoritätItemsPresets = new List<double>() { 30, 40, 50, 60 };

    private readonly List<double> _strangarmarturenVentilautoritätMinItemsPresets = new List<double>() { 10, 20, 30 };

    private readonly List<double> _strangarmarturenVentilautoritätMaxItemsPresets = new List<double>() { 60, 70, 80 };

    private readonly List<double> _strangarmarturenVentilautoritätItemsPresets = new List<double>() { 20, 30, 40, 50, 60 };

    /// <summary>
    /// Formatted with F0 and a K suffix, the same format the RegelDifferenz getter uses. This is
    /// needed so that the string comparisons in InitializeControl and in the indexer can match.
    /// </summary>
    private readonly List<string> _availableRegelDifferenzen = new List<string>(new[] { $"{1d:F0}K", $"{2d:F0}K" });

    /// <summary>
    /// These item lists keep the same instance for the panel's lifetime; LoadModel clears and
    /// refills them in place.
    /// </summary>
    public List<double> ThermostatVentilautoritätMinItems { get; } = new List<double>();

    public List<double> ThermostatVentilautoritätMaxItems { get; } = new List<double>();

    public List<double> ThermostatVentilautoritätItems { get; } = new List<double>();

    public List<double> StrangarmarturenVentilautoritätMinItems { get; } = new List<double>();

    public List<double> StrangarmarturenVentilautoritätMaxItems { get; } = new List<double>();

    public List<double> StrangarmarturenVentilautoritätItems { get; } = new List<double>();

    public List<string> AvailableRegelDifferenzen { get; } = new List<string>();

    public HydraulischerAbgleichOptionenEditorPanelViewModel(
      IDocumentDataRepository serviceRuleRepository,
      DefaultHydraulicOptionen defaultHydraulicOptionen,
      Func<IEnumerable<IRohrnetzBauteil>> getAlleEinbauteileFunc)
      : base("F_Berechnung", Common.Properties.Resources.OptionenViewModel_Berechnung, Resources.OptionenViewModel_Hydraulischer_Abgleich, serviceRuleRepository, defaultHydraulicOptionen

      )
    {
      // The globalizer's lambdas run only when it is used later, so Model does not have to be
      // loaded at construction time.
      _getAlleEinbauteileFunc = getAlleEinbauteileFunc;
      _gMaximalZulässigerRestdruck = new DruckverlustHPaGlobalizer(
        () => Model.MaximalZulässigerRestdruck,
        p => SetMaximalZulässigerRestdruck(p));
    }

    #region Ventilautoritäten

    /// <summary>
    /// Setting 40 stores Verhältnis.FromProzent(40). The model is changed and PropertyChanged is
    /// raised only when that Verhältnis differs from the stored one.
    /// </summary>
    public double ThermostatVentilautorität
    {
      get { return Model.ThermostatVentilautorität.InProzent; }
      set
      {
        Verhältnis ventilautorität = Verhältnis.FromProzent(value);
        if (ventilautorität != Model.ThermostatVentilautorität)
        {
          Model.ThermostatVentilautorität = ventilautorität;
          OnPropertyChanged(nameof(ThermostatVentilautorität));
        }
      }
    }

    /// <summary>
    /// The setter does not enforce a range or compare against the maximum. An out-of-range value is
    /// still written to Model and is only reported through the indexer.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.HydraulischerAbgleichOptEditorPanelVM_ThermostatVentilautoritätMin_Required))]
    public double ThermostatVentilautoritätMin
    {
      get { return Model.ThermostatVentilautoritätMin.InProzent; }
      set
      {
        Verhältnis ventilautorität = Verhältnis.FromProzent(value);
        if (ventilautorität != Model.ThermostatVentilautoritätMin)
        {
          Model.ThermostatVentilautoritätMin = ventilautorität;
          OnPropertyChanged(nameof(ThermostatVentilautoritätMin));
        }
      }
    }

    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.HydraulischerAbgleichOptEditorPanelVM_ThermostatVentilautoritätMax_Required))]
    public double ThermostatVentilautoritätMax
    {
      get { return Model.ThermostatVentilautoritätMax.InProzent; }
      set
      {
        Verhältnis ventilautorität = Verhältnis.FromProzent(value);
        if (ventilautorität != Model.ThermostatVentilautoritätMax)
        {
          Model.ThermostatVentilautoritätMax = ventilautorität;
          OnPropertyChanged(nameof(ThermostatVentilautoritätMax));
        }
      }
    }

    public double StrangarmarturenVentilautorität
    {
      get { return Model.StrangarmarturenVentilautorität.InProzent; }
      set
      {
        Verhältnis ventilautorität = Verhältnis.FromProzent(value);
        if (Model.StrangarmarturenVentilautorität != ventilautorität)
        {
          Model.StrangarmarturenVentilautorität = ventilautorität;
          OnPropertyChanged(nameof(StrangarmarturenVentilautorität));
        }
      }
    }

    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.HydraulischerAbgleichOptEditorPanelVM_StrangarmarturenVentilautoritätMin_Required))]
    public double StrangarmarturenVentilautoritätMin
    {
      get { return Model.StrangarmarturenVentilautoritätMin.InProzent; }
      set
      {
        Verhältnis ventilautorität = Verhältnis.FromProzent(value);
        if (Model.StrangarmarturenVentilautoritätMin != ventilautorität)
        {
          Model.StrangarmarturenVentilautoritätMin = ventilautorität;
          OnPropertyChanged(nameof(StrangarmarturenVentilautoritätMin));
        }
      }
    }

    [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.HydraulischerAbgleichOptEditorPanelVM_StrangarmarturenVentilautoritätMax_Required))]
    public double StrangarmarturenVentilautoritätMax
    {
      get { return Model.StrangarmarturenVentilautoritätMax.InProzent; }
      set
      {
        Verhältnis ventilautorität = Verhältnis.FromProzent(value);
        if (ventilautorität != Model.StrangarmarturenVentilautoritätMax)
        {
          Model.StrangarmarturenVentilautoritätMax = ventilautorität;
          OnPropertyChanged(nameof(StrangarmarturenVentilautoritätMax));
        }
      }
    }

    public bool SindRücklaufverschraubungenVoreinstellbar
    {
      get { return Model.SindRücklaufverschraubungenVoreinstellbar; }
      set
      {
        if (Model.SindRücklaufverschraubungenVoreinstellbar != value)
        {
          Model.SindRücklaufverschraubungenVoreinstellbar = value;
          OnPropertyChanged(nameof(SindRücklaufverschraubungenVoreinstellbar));
        }
      }
    }

    #endregion Ventilautoritäten

    #region Ungünstigstes Thermostatventil

    /// <summary>
    /// The 50 hPa value is shown through the global pressure globalizer, so the label takes that
    /// globalizer's display unit.
    /// </summary>
    public string UngünstigstesThVentileLabel => string.Format(Resources.HydraulischerAbgleichOptEditorPanelVM_UngünstigstesThVentileLabel, DruckHPaGlobalizer.Global.GetDisplayString(Druck.FromHPa(50)));

    public bool SindUngünstigsteThVentile50HPa
    {
      get { return Model.SindUngünstigsteThVentile50HPa; }
      set
      {
        if (Model.SindUngünstigsteThVentile50HPa != value)
        {
          Model.SindUngünstigsteThVentile50HPa = value;
          OnPropertyChanged(nameof(SindUngünstigsteThVentile50HPa));
        }
      }
    }

    #endregion Ungünstigstes Thermostatventil


    public string MaximalZulässigerRestdruckString
    {
      get { return _gMaximalZulässigerRestdruck.StringValue; }
      set { _gMaximalZulässigerRestdruck.StringValue = value; }
    }

    /// <summary>
    /// Raises MaximalZulässigerRestdruckString, not a property of type DruckVerlust, because the
    /// string property is the one exposed to the view.
    /// </summary>
    private void SetMaximalZulässigerRestdruck(DruckVerlust value)
    {
      if (Model.MaximalZulässigerRestdruck != value)
      {
        Model.MaximalZulässigerRestdruck = value;
        OnPropertyChanged(nameof(MaximalZulässigerRestdruckString));
      }
    }

    public string RegelDifferenz
    {
      get
      {
        // F0 rounds the model value, so 1.6 shows as "2K". The setter compares incoming text
        // against this rounded string.
        return $"{Model.RegelDifferenz:F0}K";
      }
      set
      {
        // A null value is ignored. A string equal to the currently displayed one writes nothing
        // and raises nothing.
        if (value != null && RegelDifferenz != value)
        {
          // The trailing unit character is removed, so "2K" gives "2" and "10K" gives "10".
          Model.RegelDifferenz = double.Parse(value.Substring(0, value.Length - 1));
          OnPropertyChanged(nameof(RegelDifferenz));
        }
      }
    }


    #region IsValid

    /// <summary>
    /// The panel counts as valid only when the combined validation text is null or empty. Any
    /// single range or Required message makes it invalid.
    /// </summary>
    public override bool IsValid
    {
      get
      {
        string validationErrors = PropertyValidator.ValidateAllPropertiesAndIndexer();
        return string.IsNullOrEmpty(validationErrors);
      }
    }

    /// <summary>
    /// Returns null when a property has no error. Min is checked against 1 and the current Max, and
    /// Max against the current Min and 100. With Min 30 and Max 20, both fail: 30 is outside 1..20,
    /// and 20 is outside 30..100.
    /// </summary>
    public override string this[string columnName]
    {
      get
      {
        switch (columnName)
        {
          case nameof(ThermostatVentilautorität):
            return ValidateVentilautorität(1, 100, ThermostatVentilautorität);
          case nameof(ThermostatVentilautoritätMin):
            return ValidateVentilautorität(1, ThermostatVentilautoritätMax, ThermostatVentilautoritätMin);
          case nameof(ThermostatVentilautoritätMax):
            return ValidateVentilautorität(ThermostatVentilautoritätMin, 100, ThermostatVentilautoritätMax);
          case nameof(StrangarmarturenVentilautorität):
            return ValidateVentilautorität(1, 100, StrangarmarturenVentilautorität);
          case nameof(StrangarmarturenVentilautoritätMin):
            return ValidateVentilautorität(1, StrangarmarturenVentilautoritätMax, StrangarmarturenVentilautoritätMin);
          case nameof(StrangarmarturenVentilautoritätMax):
            return ValidateVentilautorität(StrangarmarturenVentilautoritätMin, 100, StrangarmarturenVentilautoritätMax);
          case nameof(RegelDifferenz):
            // LoadModel puts the loaded value into AvailableRegelDifferenzen, so that value passes
            // this check. Before LoadModel the list is empty and every value fails.
            if (AvailableRegelDifferenzen.Contains(RegelDifferenz)) return null;
            return Resources.HydraulischerAbgleichOptEditorPanelVM_UngültigeRegeldifferenz;
          default:
            return null;
        }
      }
    }

    #endregion IsValid

    /// <summary>
    /// Runs after base.LoadModel. Each list is built from the value the matching property reads
    /// from Model at this point.
    /// </summary>
    public override void LoadModel()
    {
      base.LoadModel();
      InitializeControl(_thermostatVentilautoritätItemsPresets, ThermostatVentilautorität, ThermostatVentilautoritätItems);
      InitializeControl(_thermostatVentilautoritätMinItemsPresets, ThermostatVentilautoritätMin, ThermostatVentilautoritätMinItems);
      InitializeControl(_thermostatVentilautoritätMaxItemsPresets, ThermostatVentilautoritätMax, ThermostatVentilautoritätMaxItems);
      InitializeControl(_strangarmarturenVentilautoritätItemsPresets, StrangarmarturenVentilautorität, StrangarmarturenVentilautoritätItems);
      InitializeControl(_strangarmarturenVentilautoritätMinItemsPresets, StrangarmarturenVentilautoritätMin, StrangarmarturenVentilautoritätMinItems);
      InitializeControl(_strangarmarturenVentilautoritätMaxItemsPresets, StrangarmarturenVentilautoritätMax, StrangarmarturenVentilautoritätMaxItems);
      InitializeControl(_availableRegelDifferenzen, RegelDifferenz, AvailableRegelDifferenzen);
    }

    private void InitializeControl(List<double> presetList, double currentValue, List<double> availableItems)
    {
      // Math.Round uses banker's rounding by default, so 40.5 becomes 40 and 41.5 becomes 42. For
      // presets {30, 40, 50, 60} and a current value of 40.2, the list becomes [40, 30, 50, 60].
      double currentRoundedValue = Math.Round(currentValue);
      availableItems.Clear();
      // A preset equal to the rounded value is skipped, so the list holds no duplicates.
      availableItems.Add(currentRoundedValue);
      availableItems.AddRange(presetList.Where(p => p != currentRoundedValue));
    }

    /// <summary>
    /// Same ordering for the text lists: for current "2K" and presets {"1K", "2K"}, the list
    /// becomes ["2K", "1K"].
    /// </summary>
    private void InitializeControl(List<string> presetList, string currentValue, List<string> availableItems)
    {
      availableItems.Clear();
      availableItems.Add(currentValue);
      availableItems.AddRange(presetList.Where(p => p != currentValue));
    }

    /// <summary>
    /// Both bounds are inclusive, so a value equal to min or max passes. The error text is
    /// formatted with the two bounds.
    /// </summary>
    private string ValidateVentilautorität(double min, double max, double current)
    {
      if (current >= min && current <= max) return null;
      return string.Format(Resources.HydraulischerAbgleichOptEditorPanelVM_ValidateVentilautorität, min, max);
    }

    public IEnumerable<string> AgreeToChangedProperties(out bool confirmed)
    {
      // Compares the RegelDifferenz from GetModel() with the one in Model. A difference below
      // double.Epsilon counts as unchanged, which confirms without asking and returns no ids.
      if (Math.Abs(GetModel().RegelDifferenz - Model.RegelDifferenz) < double.Epsilon)
      {
        confirmed = true;
        return Enumerable.Empty<string>();
      }
      // A Yes/No warning with Yes as the default. Its text shows the new control difference as
      // formatted by RegelDifferenz.
      var dialogResult = new Talrovel.Ui.Wpf.Dialogs.MessageBox.MessageBox().Show(string.Format(Resources.HydraulischerAbgleichOptEditorPanelVM_RegeldifferenzGeändertWarning, RegelDifferenz), Resources.HydraulischerAbgleichOptEditorPanelVM_Warnung, TalrovelMessageBoxButton.YesNo, TalrovelMessageBoxImage.Warning, TalrovelMessageBoxResult.Yes);
      var vorzustellendeBauteileIds = new List<string>();
      if (dialogResult == TalrovelMessageBoxResult.Yes)
      {
        // Only components that implement IHatThermostatKopf are considered. Those with
        // HatFestgelegteRegelDifferenz keep their thermostat-head product sequence and Datanorm
        // link.
        foreach (IRohrnetzBauteil bauteil in _getAlleEinbauteileFunc().Where(e => e is IHatThermostatKopf))
        {
          var einbauteil = (IHatThermostatKopf)bauteil;

          if (!einbauteil.HatFestgelegteRegelDifferenz)
          {
            einbauteil.FestgelegteProduktfolgeIdThermostatKopf = null;
            einbauteil.FestgelegterDatanormLinkThermostatKopf = null;
            // The ObjectId collected is the main component's (HauptBauteil), not the installed
            // part's own id.
            vorzustellendeBauteileIds.Add(bauteil.HauptBauteil.ObjectId);
          }
            
        }
      }

      // On No, nothing is changed: confirmed is false and the returned list is empty.
      confirmed = dialogResult == TalrovelMessageBoxResult.Yes;
      return vorzustellendeBauteileIds;
    }
  }
}
