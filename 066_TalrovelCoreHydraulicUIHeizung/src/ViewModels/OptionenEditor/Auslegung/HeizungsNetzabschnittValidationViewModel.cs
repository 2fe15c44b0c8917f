/*
 * Wraps one section's options for editing as text and validates them. Two globalizers convert
 * between the display strings and the model's flow velocity and R value, using the getter and
 * setter methods passed to them. The indexer adds inclusive range checks of 0.1 to 10 m/s and 0.1
 * to 10 hPa/m on top of the base class errors. IsValid combines the attribute checks with those
 * range checks.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Properties = Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor.Auslegung;

using Talrovel.Ui.Wpf.ViewModels;

public class HeizungsNetzabschnittValidationViewModel : ValidatableViewModel
{
    private readonly NetzabschnittOptionenViewModel _model;
    private StrömungsgeschwindigkeitMsGlobalizer _gMaxFließgeschwindigkeitGlobalizer;
    private RWertHpaProMGlobalizer _gRWertGlobalizer;

    public HeizungsNetzabschnittValidationViewModel(NetzabschnittOptionenViewModel model)
    {
        _model = model;

        // String reads and writes on the globalizer go through these delegates, so a parsed value
        // ends up in SetMaxFließgeschwindigkeit.
        _gMaxFließgeschwindigkeitGlobalizer = new StrömungsgeschwindigkeitMsGlobalizer(GetMaxFließgeschwindigkeit, SetMaxFließgeschwindigkeit);

        _gRWertGlobalizer = new RWertHpaProMGlobalizer(GetRWert, SetRWert);
    }

    public override string this[string columnName]
    {
        get
        {
            // Column names other than the two string properties fall straight through to the base
            // indexer.
            switch (columnName)
            {
                case nameof(MaxFließgeschwindigkeitString):
                {
                    var minimal = StrömungsGeschwindigkeit.FromMeterProSec(0.1);
                    var maximal = StrömungsGeschwindigkeit.FromMeterProSec(10.0);

                    // The bounds are inclusive: 0.1 and 10.0 pass. A value of 12 m/s exceeds the
                    // maximum and returns the resource message with both bounds formatted for
                    // display.
                    if (GetMaxFließgeschwindigkeit() < minimal || GetMaxFließgeschwindigkeit() > maximal)
                    {
                        return string.Format(Properties.Resources.HeizungsNetzabschnittValidationVM_MaxFließgeschwindigkeit_Required,
                                             StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(minimal),
                                             StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(maximal));
                    }

                    break;
                }

                case nameof(RWertString):
                {
                    var minimal = RWert.FromHPaProM(0.1);
                    var maximal = RWert.FromHPaProM(10.0);

                    // The same inclusive check as for the velocity. For example, 0.05 hPa/m is
                    // below the minimum and returns the message.
                    if (GetRWert() < minimal || GetRWert() > maximal)
                    {
                        return string.Format(Properties.Resources.HeizungsNetzabschnittValidationVM_RWert_Required,
                                             RWertHpaProMGlobalizer.Global.GetDisplayString(minimal),
                                             RWertHpaProMGlobalizer.Global.GetDisplayString(maximal));
                    }

                    break;
                }
            }

            // Also reached when the value is in range, so any base validation error for the column
            // is still reported.
            return base[columnName];
        }
    }

    public string HeizungsNetzabschnittName => _model.HeizungsNetzabschnittName;

    #region Generation

    /// <summary>
    /// Required applies to the text the user enters. An empty string fails before any range check
    /// applies.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.HeizungsNetzabschnittValidationVM_Fließgeschwindigkeit_Validate))]
    public string MaxFließgeschwindigkeitString
    {
        get => _gMaxFließgeschwindigkeitGlobalizer.StringValue;
        set => _gMaxFließgeschwindigkeitGlobalizer.StringValue = value;
    }

    public void SetMaxFließgeschwindigkeit(StrömungsGeschwindigkeit value)
    {
        // An unchanged value skips both the model write and the notification.
        if (_model.MaxFließgeschwindigkeit == value)
        {
            return;
        }

        _model.MaxFließgeschwindigkeit = value;
        // Notifies the string property, because that property is what the view binds to and
        // validates.
        OnPropertyChanged(nameof(MaxFließgeschwindigkeitString));
    }

    public StrömungsGeschwindigkeit GetMaxFließgeschwindigkeit()
    {
        return _model.MaxFließgeschwindigkeit;
    }

    [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.HeizungsNetzabschnittValidationVM_RWert_Validate))]
    public string RWertString
    {
        get => _gRWertGlobalizer.StringValue;
        set => _gRWertGlobalizer.StringValue = value;
    }

    public void SetRWert(RWert value)
    {
        // An unchanged value skips both the model write and the notification.
        if (_model.RWert == value)
        {
            return;
        }

        _model.RWert = value;
        OnPropertyChanged(nameof(RWertString));
    }

    public RWert GetRWert()
    {
        return _model.RWert;
    }

    #endregion

    #region Validation

    /// <summary>
    /// Runs the attribute checks of all properties and the range checks of the indexer, which is
    /// what the parent section list relies on.
    /// </summary>
    public override bool IsValid => PropertyValidator.ValidateAllProperties()
                                    && string.IsNullOrEmpty(this[nameof(MaxFließgeschwindigkeitString)])
                                    && string.IsNullOrEmpty(this[nameof(RWertString)]);

    #endregion
}
