/*
 * Hosts the temperature-curve chart and builds its view model from the selected flow path.
 * Dependency properties supply the options factory, the repositories, the selected path and the
 * selected segments. A change of path only marks the control dirty in LazyRefresh. The rebuild
 * runs later, when ApplySnapshot calls UpdateIfVisible, which builds a draw-off profile view model
 * or a circulation-loop view model depending on the runtime type of the path. A segment selection
 * that arrives while the control is hidden is remembered in a flag and replayed after the next
 * rebuild. Selections made inside the chart come back through SetSelectedTeilstrecke, which writes
 * SelectedTeilstrecken and so reaches the view model again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik;
using Talrovel.Core.Hydraulic.UI.Common.Contracts;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Exceptions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme;

public partial class TemperaturVerlaufContainerControl : INotifyPropertyChanged, ILazyRefreshHost
{
    /// <summary>
    /// Called once per rebuild to get the current options; while it is null, UpdateIfVisible clears
    /// the view model.
    /// </summary>
    public static readonly DependencyProperty TrinkwasserOptionenFactoryProperty =
        DependencyProperty.Register(nameof(TrinkwasserOptionenFactory), typeof(Func<TrinkwasserOptionen>),
            typeof(TemperaturVerlaufContainerControl), new PropertyMetadata(null));

    /// <summary>
    /// Every change, including the chart's own write through SetSelectedTeilstrecke, runs
    /// OnSelectedTeilstreckenChanged.
    /// </summary>
    public static readonly DependencyProperty SelectedTeilstreckenProperty =
        DependencyProperty.Register(nameof(SelectedTeilstrecken), typeof(IEnumerable<Teilstrecke>), typeof(TemperaturVerlaufContainerControl),
            new PropertyMetadata(null, OnSelectedTeilstreckenChanged));

    /// <summary>
    /// Only draw-off paths use this; if it is null, a draw-off path leaves the previous view model
    /// in place and skips any pending selection.
    /// </summary>
    public static readonly DependencyProperty NormVolumenstromRepositoryProperty =
        DependencyProperty.Register(nameof(NormVolumenstromRepository), typeof(INormVolumenstromRepository), typeof(TemperaturVerlaufContainerControl),
            new PropertyMetadata(null));

    /// <summary>
    /// A change never rebuilds directly; it only marks the control dirty, and the view model is
    /// rebuilt in UpdateIfVisible.
    /// </summary>
    public static readonly DependencyProperty SelectedFließwegProperty = DependencyProperty.Register(nameof(SelectedFließweg),
        typeof(ITeilstreckenFolge), typeof(TemperaturVerlaufContainerControl), new PropertyMetadata(OnSelectedFließwegChanged));

    private ITemperaturVerlaufViewModel? _temperaturVerlaufViewModel;
    public static readonly DependencyProperty MaterialRepositoryProperty =
        DependencyProperty.Register(nameof(MaterialRepository), typeof(IMaterialRepository), typeof(TemperaturVerlaufContainerControl), new PropertyMetadata(null));
    public static readonly DependencyProperty BauteilRepositoryProperty =
        DependencyProperty.Register(nameof(BauteilRepository), typeof(IComponentRepository), typeof(TemperaturVerlaufContainerControl), new PropertyMetadata(null));

    /// <summary>
    /// Set when a segment selection arrives while the control is hidden; UpdateIfVisible clears it
    /// and hands SelectedTeilstrecken to the freshly built view model, so that selection is not
    /// lost.
    /// </summary>
    private bool _updateSelectedTeilstrecken;

    public TemperaturVerlaufContainerControl()
    {
        InitializeComponent();
    }

    public Func<TrinkwasserOptionen> TrinkwasserOptionenFactory
    {
        get => (Func<TrinkwasserOptionen>)GetValue(TrinkwasserOptionenFactoryProperty);
        set => SetValue(TrinkwasserOptionenFactoryProperty, value);
    }

    public IEnumerable<Teilstrecke>? SelectedTeilstrecken
    {
        get => (IEnumerable<Teilstrecke>?)GetValue(SelectedTeilstreckenProperty);
        set => SetValue(SelectedTeilstreckenProperty, value);
    }

    private static void OnSelectedTeilstreckenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((TemperaturVerlaufContainerControl)d).OnSelectedTeilstreckenChanged();
    }

    public INormVolumenstromRepository NormVolumenstromRepository
    {
        get => (INormVolumenstromRepository)GetValue(NormVolumenstromRepositoryProperty);
        set => SetValue(NormVolumenstromRepositoryProperty, value);
    }

    public ITeilstreckenFolge? SelectedFließweg
    {
        get => (ITeilstreckenFolge)GetValue(SelectedFließwegProperty);
        set => SetValue(SelectedFließwegProperty, value);
    }

    private static void OnSelectedFließwegChanged(
        DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        ((TemperaturVerlaufContainerControl)d).OnSelectedFließwegChanged();
    }

    public IMaterialRepository? MaterialRepository
    {
        get => (IMaterialRepository?)GetValue(MaterialRepositoryProperty);
        set => SetValue(MaterialRepositoryProperty, value);
    }

    public IComponentRepository? BauteilRepository
    {
        get => (IComponentRepository?)GetValue(BauteilRepositoryProperty);
        set => SetValue(BauteilRepositoryProperty, value);
    }

    /// <summary>
    /// Raises PropertyChanged on every set, also when the value becomes null, so bindings drop the
    /// old chart.
    /// </summary>
    public ITemperaturVerlaufViewModel? TemperaturVerlaufViewModel
    {
        get => _temperaturVerlaufViewModel;
        set
        {
            _temperaturVerlaufViewModel = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     Das zentrale Ereignis, das signalisiert, dass sich der Wert einer Eigenschaft geändert hat.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    ///     Ruft alle angemeldeten Ereignisbehandler auf dem <see cref="PropertyChanged" />-Ereignis auf, sodass diese auf den
    /// geänderten Wert der angegebenen Eigenschaft reagieren.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        var handler = PropertyChanged;
        handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private void OnSelectedFließwegChanged()
    {
        LazyRefresh.MarkDirty(this);
    }

    private void OnSelectedTeilstreckenChanged()
    {
        // While visible, the selection goes straight to the current view model; while hidden, it
        // is applied only after the next rebuild.
        if (IsVisible)
        {
            TemperaturVerlaufViewModel?.OnSelectedTeilstreckenChanged(SelectedTeilstrecken);
        }
        else
        {
            LazyRefresh.MarkDirty(this);
            _updateSelectedTeilstrecken = true;
        }
    }

    private void UpdateIfVisible()
    {
        // With no path or no options there is nothing to chart, so the view model is cleared; a
        // pending selection flag stays set for a later rebuild.
        if (SelectedFließweg == null || TrinkwasserOptionenFactory == null)
        {
            TemperaturVerlaufViewModel = null;
            return;
        }

        var trinkwasserOptionen = TrinkwasserOptionenFactory();

        // Draw-off paths are tested first; a path that matches neither interface keeps the old
        // view model but still receives a pending selection below.
        if (SelectedFließweg is Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse.IEntnahmeFließweg selectedEntnahmeFließweg)
        {
            if (NormVolumenstromRepository == null)
            {
                return;
            }

            var ausstoßzeitErmittlungsService = new AusstoßzeitErmittlungsService(new WärmeVerlusteBerechnungsService(),
                NormVolumenstromRepository);

            TemperaturVerlaufViewModel = new EntnahmeFließwegZapfprofilViewModel(
                selectedEntnahmeFließweg,
                trinkwasserOptionen.StagnationBeiTerminierungsbauteilenValidierungsOptionen,
                ausstoßzeitErmittlungsService,
                SetSelectedTeilstrecke,
                BauteilRepository);
        }
        else if (SelectedFließweg is Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse.ITrinkwasserZirkulationsKreis selectedZirkulationsKreis)
        {
            // The medium of the first supply segment decides the case: hot water (PWH) gives the
            // hot-water circulation and anything else the cold-water one. The case then picks the
            // dimensioning options and the sign of the spread.
            var betriebsFall = selectedZirkulationsKreis.ErsteVorlaufTeilstrecke.Medium == Medium.PWH
                ? BetriebsFall.PwhZirkulation
                : BetriebsFall.PwcZirkulation;

            var zirkulationsFließweg = selectedZirkulationsKreis.RücklaufFließweg;
            var ringleitungen = zirkulationsFließweg.Druckstufe.Ringleitungen;

            var zirkulationsDimensionierungsOptionen = betriebsFall == BetriebsFall.PwhZirkulation
                ? trinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen
                : trinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwcImZirkulationsDimensionierungsOptionen;

            var thermischerErzeuger = GetThermischerErzeuger(selectedZirkulationsKreis);

            // The heater's own spread and supply temperature take precedence; the options only
            // fill in where the heater leaves a value null.
            var inlinerMaximalZulässigeSpreizung = thermischerErzeuger.Merkmale.TemperaturSpreizung
                                                   ?? zirkulationsDimensionierungsOptionen.MaximalZulässigeSpreizung;

            // For Pwc the spread is negated, so a spread of 5 K is passed on as -5 K.
            if (betriebsFall == BetriebsFall.PwcZirkulation)
            {
                inlinerMaximalZulässigeSpreizung = Talrovel.Common.Domaintypes.Thermodynamik.TemperaturDifferenz
                    .FromKelvin(inlinerMaximalZulässigeSpreizung.InKelvin * -1);
            }

            var initialVorlaufTemperatur = thermischerErzeuger.Merkmale.VorlaufTemperatur
                                           ?? zirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;

            var wärmeVerlusteBerechnungsService = new WärmeVerlusteBerechnungsService();
            // Both rules share one heat-loss service instance.
            var inlinerTemperaturverlaufBerechnungRegel = new InlinerTemperaturverlaufBerechnungRegel(wärmeVerlusteBerechnungsService,
                new TeilstreckenTemperaturBerechnungsRegel(wärmeVerlusteBerechnungsService));

            // The casts to TrinkwasserTeilstrecke are lazy, so a segment of another type throws
            // only when the view model enumerates the sequence.
            TemperaturVerlaufViewModel = new ZirkulationsKreisTemperaturVerlaufViewModel(
                selectedZirkulationsKreis.Vorlauf.Cast<TrinkwasserTeilstrecke>(), selectedZirkulationsKreis.Rücklauf.Cast<TrinkwasserTeilstrecke>(),
                initialVorlaufTemperatur, inlinerMaximalZulässigeSpreizung, inlinerTemperaturverlaufBerechnungRegel, ringleitungen,
                trinkwasserOptionen, betriebsFall, SetSelectedTeilstrecke, MaterialRepository);
        }

        // Clearing the flag before replaying means a selection made while hidden is applied only
        // once.
        if (_updateSelectedTeilstrecken)
        {
            _updateSelectedTeilstrecken = false;
            TemperaturVerlaufViewModel?.OnSelectedTeilstreckenChanged(SelectedTeilstrecken);
        }
    }

    /// <summary>
    /// Walks the supply segments in order and returns the first component that is a heater with
    /// circulation. A loop without one throws InvalidZirkulationsKreisException, and
    /// UpdateIfVisible does not catch it.
    /// </summary>
    private IThermischeEnergieErzeugerMitZirkulation GetThermischerErzeuger(Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse.ITrinkwasserZirkulationsKreis zirkulationsKreis)
    {
        var vorlauf = ((IZirkulationsKreis)zirkulationsKreis).Vorlauf;

        foreach (var vorlaufTeilstrecke in vorlauf)
        {
            var erzeuger = vorlaufTeilstrecke.Bauteile.OfType<IThermischeEnergieErzeugerMitZirkulation>().FirstOrDefault();

            if (erzeuger != null)
            {
                return erzeuger;
            }
        }

        throw new InvalidZirkulationsKreisException(zirkulationsKreis, DitaText.Create_Deprecated("Fehlender Trinkwassererwärmer", "MSG_FehlenderTrinkwasserErwaermer"));
    }

    private void SetSelectedTeilstrecke(Teilstrecke? teilstrecke)
    {
        // This is the callback handed to both view models. Null clears the selection with an empty
        // array rather than null, and the write re-enters OnSelectedTeilstreckenChanged.
        SelectedTeilstrecken = teilstrecke != null ? new[] { teilstrecke } : Array.Empty<Teilstrecke>();
    }

    public object? ComputeSnapshot(CancellationToken token)
    {
        // No snapshot data is produced; the rebuild in ApplySnapshot works from the current
        // property values.
        return null;
    }

    public void ApplySnapshot(object? snapshot)
    {
        // The snapshot argument is ignored.
        UpdateIfVisible();
    }
}
