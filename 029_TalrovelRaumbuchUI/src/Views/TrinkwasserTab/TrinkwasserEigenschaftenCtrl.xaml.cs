/*
 * Shows the properties of the drinking-water requirement held in DataContext, or an empty
 * placeholder when DataContext is not such a view model, and supplies tooltip texts built from
 * NormativeReferenzen.Referenzen. SelectedItem and both visibility properties are computed from
 * DataContext and have no backing fields, so the DataContextChanged handler raises their change
 * notifications to refresh bindings. Each tooltip is rebuilt on every read from the integer keys
 * it passes to ComputeToolTip.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Raumbuch.Modell.Utils;
using Talrovel.Raumbuch.UI.ViewModels.TrinkwasserTab;

namespace Talrovel.Raumbuch.UI.Views.TrinkwasserTab;

public partial class TrinkwasserEigenschaftenCtrl : UserControl, INotifyPropertyChanged
{
    public TrinkwasserAnforderungViewModel? SelectedItem => DataContext as TrinkwasserAnforderungViewModel;

    /// <summary>
    /// This and EmptyEigenschaftenVisibility are always opposite, so exactly one of the property
    /// panel and the placeholder is shown.
    /// </summary>
    public Visibility EigenschaftenVisibility => SelectedItem is null ? Visibility.Collapsed : Visibility.Visible;
    public Visibility EmptyEigenschaftenVisibility => SelectedItem is null ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Keys are looked up in the order given, and the text lists the found references in that
    /// order.
    /// </summary>
    public string TooltipMaxAnstoßzeitPwhSofort => ComputeToolTip(2, 10, 11,12);

    public string TooltipMaxAnstoßzeitPwh30Sek => ComputeToolTip(1);

    public string TooltipMaxAnstoßzeitPwcSofort => ComputeToolTip(2, 7, 8);

    public string TooltipMaxAnstoßzeitPwc30Sek => ComputeToolTip(1, 3);

    public string TooltipTemperaturMinPwh55Grad => ComputeToolTip(1, 9, 10);

    public string TooltipTemperaturMaxPwc25Grad => ComputeToolTip(1, 3, 4);
    
    public string TooltipTemperaturMaxPwc20Grad => ComputeToolTip(5, 6);

    /// <summary>
    /// Starts with a header and appends each found reference; keys missing from the dictionary are
    /// skipped, so with no matches only the header is returned. With keys (1, 3) both found, the
    /// result is the header, a blank line, reference 1, a blank line, reference 3.
    /// </summary>
    private string ComputeToolTip(params int[] items)
    {
        var sb = new StringBuilder();

        sb.Append("Normative Referenzen:");
        
        foreach (var item in items)
        {
            if (NormativeReferenzen.Referenzen.TryGetValue(item, out var result))
            {
                // Two line breaks put a blank line between the header and each reference.
                sb.AppendLine();
                sb.AppendLine();
                sb.Append(result);
            }
        }
        
        return sb.ToString();
    }

    public TrinkwasserEigenschaftenCtrl()
    {
        // Without this handler, bindings to the computed properties would keep showing the
        // previous item.
        DataContextChanged += TrinkwasserEigenschaftenCtrl_DataContextChanged;
        InitializeComponent();
    }

    private void TrinkwasserEigenschaftenCtrl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        OnPropertyChanged(nameof(SelectedItem));
        OnPropertyChanged(nameof(EigenschaftenVisibility));
        OnPropertyChanged(nameof(EmptyEigenschaftenVisibility));
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        // Returns false and raises nothing when the value is unchanged.
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }
}
