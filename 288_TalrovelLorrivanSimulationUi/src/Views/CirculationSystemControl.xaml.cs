/*
 * Displays a circulation system result. Setting the result through the dependency property wraps
 * it in a new CirculationSystemViewModel and makes that the control's DataContext, which the XAML
 * bindings then read. Setting null, or any other value, clears the DataContext. ShowControlContent
 * is computed from the DataContext, so the change callback raises its notification by hand,
 * because WPF does not do this for a plain computed property.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Lorrivan.Simulation.Ui.Model.Implementation;
using Talrovel.Lorrivan.Simulation.Ui.ViewModels;

namespace Talrovel.Lorrivan.Simulation.Ui.Views;

/// <summary>
/// Interaktionslogik für CirculationSystemControl.xaml
/// </summary>
public partial class CirculationSystemControl : INotifyPropertyChanged
{
    public static readonly DependencyProperty CirculationSystemResultProperty =
        DependencyProperty.Register(nameof(CirculationSystemResult), typeof(CirculationSystemResult),
            typeof(CirculationSystemControl),
            new FrameworkPropertyMetadata()
            {
                DefaultValue = null,
                BindsTwoWayByDefault = false,
                PropertyChangedCallback = PropertyChangedCallback
            });

    private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is CirculationSystemControl control)
        {
            if (e.NewValue is CirculationSystemResult result)
            {
                // A new view model is created on every change, so no state carries over from the
                // previous result.
                control.DataContext = new CirculationSystemViewModel(result);
            }
            else
            {
                control.DataContext = null;
            }
            // Raised after DataContext is updated, so bindings that read ShowControlContent get
            // the new value.
            control.OnPropertyChanged(nameof(ShowControlContent));
        }
    }

    public bool ShowControlContent => DataContext is not null;

    public CirculationSystemControl()
    {
        InitializeComponent();
    }

    public CirculationSystemResult CirculationSystemResult
    {
        get => (CirculationSystemResult)GetValue(CirculationSystemResultProperty);
        set => SetValue(CirculationSystemResultProperty, value);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
