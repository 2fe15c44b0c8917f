/*
 * Shows the pressure curve of a circulation loop and reads its view model from DataContext. When a
 * non-null DataContext arrives, the control raises PropertyChanged with an empty name, which WPF
 * treats as a change of all properties, so bindings to ViewModel read it again. Clearing
 * DataContext raises nothing, so those bindings keep their last values.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme;

/// <summary>
/// UserControl for the druckverlaufs of an ZirkulationsKreis
/// </summary>
public partial class ZirkulationsKreisDruckverlaufControl : INotifyPropertyChanged
{
    /// <summary>
    /// Null when DataContext holds any other type.
    /// </summary>
    public ZirkulationsKreisDruckVerlaufViewModel? ViewModel => DataContext as ZirkulationsKreisDruckVerlaufViewModel;

    public ZirkulationsKreisDruckverlaufControl()
    {
        InitializeComponent();
        DataContextChanged += ZirkulationsKreisDruckverlaufControl_DataContextChanged;
    }

    private void ZirkulationsKreisDruckverlaufControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue == null)
        {
            return;
        }

        OnPropertyChanged(string.Empty);
    }

    #region Implementation of INotifyPropertyChanged

    /// <summary>
    /// Zentrales Event, welches signalisiert, dass sich der Wert einer Property geändert hat.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Ruft alle registrierten Event-Handler auf dem <see cref="PropertyChanged"/>-Event auf damit diese auf das geänderte Property reagieren können.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        var handler = PropertyChanged;
        handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion
}
