/*
 * WPF user control that holds an X and Y position with change notification and reads two
 * visibility flags from a KennlinienViewModel data context, treating both as visible when no such
 * view model is set.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Talrovel.Common.DomainTypes;
using Talrovel.Core.Produktdaten.Ui.ViewModels;

namespace Talrovel.Core.Produktdaten.Ui.Views;

public partial class HeizungsSicherheitsVentilKennlinienControl : UserControl, INotifyPropertyChanged
{
    private double _xPosition;

    private double _yPosition;

    public HeizungsSicherheitsVentilKennlinienControl()
    {
        InitializeComponent();
    }

    public double XPosition
    {
        get => _xPosition;
        // Each assignment raises PropertyChanged, even when the value is unchanged; the property
        // name comes from CallerMemberName.
        set
        {
            _xPosition = value;
            OnPropertyChanged();
        }
    }

    public double YPosition
    {
        get => _yPosition;
        set
        {
            _yPosition = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Null when DataContext is null or of another type.
    /// </summary>
    public KennlinienViewModel? ViewModel => DataContext as KennlinienViewModel;

    /// <summary>
    /// Read fresh from the view model on each access; defaults to true without a matching view
    /// model, as does IsChartHeaderVisible.
    /// </summary>
    public bool IsProduktbildVisible => ViewModel?.IsProduktbildVisible ?? true;

    public bool IsChartHeaderVisible => ViewModel?.IsChartHeaderVisible ?? true;

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        // Without a handler attached, nothing is raised.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
