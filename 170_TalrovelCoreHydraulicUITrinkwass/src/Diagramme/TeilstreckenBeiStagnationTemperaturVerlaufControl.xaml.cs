/*
 * The temperature of the water standing in the selected section over the stagnation time, from the
 * start up to the options' maximum stagnation time, as the discharge-time service works it out for
 * the stagnation check of terminating components: hours against degrees Celsius.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;
using Talrovel.Core.Produktdaten.Services.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme;

public partial class TeilstreckenBeiStagnationTemperaturVerlaufControl : UserControl, INotifyPropertyChanged
{
    /// <summary>
    /// The curve has a point at the start and one at the end of each of these equal steps.
    /// </summary>
    private const int Schritte = 12;

    public static readonly DependencyProperty SelectedTeilstreckeProperty =
        DependencyProperty.Register(nameof(SelectedTeilstrecke), typeof(Teilstrecke), typeof(TeilstreckenBeiStagnationTemperaturVerlaufControl),
            new PropertyMetadata(null, (d, e) => ((TeilstreckenBeiStagnationTemperaturVerlaufControl)d).Aktualisiere()));

    private IReadOnlyList<WertePaar> _temperaturVerlauf = Array.Empty<WertePaar>();

    public TeilstreckenBeiStagnationTemperaturVerlaufControl()
    {
        InitializeComponent();
    }

    public Teilstrecke? SelectedTeilstrecke
    {
        get => (Teilstrecke?)GetValue(SelectedTeilstreckeProperty);
        set => SetValue(SelectedTeilstreckeProperty, value);
    }

    public INormVolumenstromRepository? NormVolumenstromRepository { get; set; }

    /// <summary>
    /// Read on every change of the section, so the curve follows the current options.
    /// </summary>
    public Func<StagnationBeiTerminierungsbauteilenValidierungsOptionen>? StagnationBeiTerminierungsbauteilenValidierungsOptionen { get; set; }

    /// <summary>
    /// X is the stagnation time in hours, Y the water temperature in °C; empty without a section.
    /// </summary>
    public IReadOnlyList<WertePaar> TemperaturVerlauf
    {
        get => _temperaturVerlauf;
        private set
        {
            _temperaturVerlauf = value;
            OnPropertyChanged();
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    private void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private void Aktualisiere()
    {
        var teilstrecke = SelectedTeilstrecke;
        if (teilstrecke == null || NormVolumenstromRepository == null || StagnationBeiTerminierungsbauteilenValidierungsOptionen == null)
        {
            TemperaturVerlauf = Array.Empty<WertePaar>();
            return;
        }

        var maxStagnationszeit = StagnationBeiTerminierungsbauteilenValidierungsOptionen().MaxStagnationszeit;
        var service = new AusstoßzeitErmittlungsService(new WärmeVerlusteBerechnungsService(), NormVolumenstromRepository);
        TemperaturVerlauf = Enumerable.Range(0, Schritte + 1)
            .Select(i => TimeSpan.FromTicks(maxStagnationszeit.Ticks * i / Schritte))
            .Select(zeit => new WertePaar(zeit.TotalHours, service.BerechneStagnationsTemperatur(teilstrecke, zeit, false).InGradC))
            .ToArray();
    }
}
