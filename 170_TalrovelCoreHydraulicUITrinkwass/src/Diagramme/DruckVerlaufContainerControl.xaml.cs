/*
 * Shows the pressure curve for the selected flow path by building a diagram view model from the
 * design result and the options. Changing SelectedFließweg only marks the control dirty; the
 * rebuild happens in ApplySnapshot, which runs UpdateIfVisible. That method wraps a draw-off path
 * or a circulation loop in its result view model, then in the matching pressure-curve view model,
 * and publishes it through DruckVerlaufViewModel. Segment selection flows both ways: the view
 * model reports clicks through SetSelectedTeilstrecke, and changes to SelectedTeilstrecken are
 * passed back. This happens at once while the control is visible, or is deferred through
 * _updateSelectedTeilstrecken otherwise.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using System.ComponentModel;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.GALNEREL;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Properties;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Produktdaten.Services.Contracts;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Threading;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme;

/// <summary>
/// Interaktionslogik für DruckVerlaufContainerControl.xaml
/// </summary>

public partial class DruckVerlaufContainerControl : UserControl, INotifyPropertyChanged, ILazyRefreshHost
{
    /// <summary>
    /// Needed for DruckVerlaufViewModel, a plain CLR property whose bindings update only through
    /// this event.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #region dependecy properties

    /// <summary>
    /// The repositories and the option factory have no change callback, so setting them alone does
    /// not redraw anything. The next refresh picks up their current values.
    /// </summary>
    public static readonly DependencyProperty RaumRepositoryProperty =
        DependencyProperty.Register(
            nameof(RaumRepository),
            typeof(IRaumRepository),
            typeof(DruckVerlaufContainerControl),
            new PropertyMetadata(null));

    public IRaumRepository RaumRepository
    {
        get => (IRaumRepository)GetValue(RaumRepositoryProperty);
        set => SetValue(RaumRepositoryProperty, value);
    }

    /// <summary>
    /// Invoked on every refresh that gets past the null checks, so each rebuild uses the options
    /// current at that moment.
    /// </summary>
    public static readonly DependencyProperty TrinkwasserOptionenFactoryProperty =
        DependencyProperty.Register(
            nameof(TrinkwasserOptionenFactory),
            typeof(Func<TrinkwasserOptionen>),
            typeof(DruckVerlaufContainerControl),
            new PropertyMetadata(null));

    public Func<TrinkwasserOptionen> TrinkwasserOptionenFactory
    {
        get => (Func<TrinkwasserOptionen>)GetValue(TrinkwasserOptionenFactoryProperty);
        set => SetValue(TrinkwasserOptionenFactoryProperty, value);
    }

    public static readonly DependencyProperty NormVolumenstromRepositoryProperty =
    DependencyProperty.Register(
        nameof(NormVolumenstromRepository),
        typeof(INormVolumenstromRepository),
        typeof(DruckVerlaufContainerControl),
        new PropertyMetadata(null));

    public INormVolumenstromRepository NormVolumenstromRepository
    {
        get => (INormVolumenstromRepository)GetValue(NormVolumenstromRepositoryProperty);
        set => SetValue(NormVolumenstromRepositoryProperty, value);
    }
    public static readonly DependencyProperty MaterialRepositoryProperty =
        DependencyProperty.Register(
            nameof(MaterialRepository),
            typeof(IMaterialRepository),
            typeof(DruckVerlaufContainerControl),
            new PropertyMetadata(null));

    public IMaterialRepository MaterialRepository
    {
        get => (IMaterialRepository)GetValue(MaterialRepositoryProperty);
        set => SetValue(MaterialRepositoryProperty, value);
    }


    /// <summary>
    /// Required input: while it is null, UpdateIfVisible clears the diagram.
    /// </summary>
    public static readonly DependencyProperty AuslegungsErgebnisProperty =
        DependencyProperty.Register(
            nameof(AuslegungsErgebnis),
            typeof(IAuslegungsErgebnis),
            typeof(DruckVerlaufContainerControl),
            new PropertyMetadata(null));

    public IAuslegungsErgebnis AuslegungsErgebnis
    {
        get => (IAuslegungsErgebnis)GetValue(AuslegungsErgebnisProperty);
        set => SetValue(AuslegungsErgebnisProperty, value);
    }

    /// <summary>
    /// The metadata receives only a callback, so the default value is null. Every change, including
    /// a change to null, goes through OnSelectedFließwegChanged.
    /// </summary>
    public static readonly DependencyProperty SelectedFließwegProperty =
        DependencyProperty.Register(
            nameof(SelectedFließweg),
            typeof(ITeilstreckenFolge),
            typeof(DruckVerlaufContainerControl),
            new PropertyMetadata(new PropertyChangedCallback(OnSelectedFließwegChanged))
        );

    public ITeilstreckenFolge SelectedFließweg
    {
        get => (ITeilstreckenFolge)GetValue(SelectedFließwegProperty);
        set => SetValue(SelectedFließwegProperty, value);
    }
    /// <summary>
    /// The static callback only routes the change to the instance that owns the value.
    /// </summary>
    private static void OnSelectedFließwegChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((DruckVerlaufContainerControl)d).OnSelectedFließwegChanged();
    }

    /// <summary>
    /// Changes here are forwarded to the diagram view model, or held back for the next refresh
    /// while the control is hidden.
    /// </summary>
    public static readonly DependencyProperty SelectedTeilstreckenProperty =
        DependencyProperty.Register(
            nameof(SelectedTeilstrecken),
            typeof(IEnumerable<Teilstrecke>),
            typeof(DruckVerlaufContainerControl),
            new PropertyMetadata(null, new PropertyChangedCallback(OnSelectedTeilstreckenChanged))
        );

    public IEnumerable<Teilstrecke> SelectedTeilstrecken
    {
        get => (IEnumerable<Teilstrecke>)GetValue(SelectedTeilstreckenProperty);
        set => SetValue(SelectedTeilstreckenProperty, value);
    }
    private static void OnSelectedTeilstreckenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((DruckVerlaufContainerControl)d).OnSelectedTeilstreckenChanged();
    }

    public static readonly DependencyProperty TeilstreckenTabellenDependenciesProperty =
          DependencyProperty.Register(
              nameof(TeilstreckenTabellenDependencies),
              typeof(TeilstreckenTabellenDependencies),
              typeof(DruckVerlaufContainerControl),
              new PropertyMetadata(null));

    public TeilstreckenTabellenDependencies TeilstreckenTabellenDependencies
    {
        get => (TeilstreckenTabellenDependencies)GetValue(TeilstreckenTabellenDependenciesProperty);
        set => SetValue(TeilstreckenTabellenDependenciesProperty, value);
    }
    #endregion

    private DruckVerlaufViewModel _druckVerlaufViewModel = null;

    /// <summary>
    /// The setter raises PropertyChanged on every assignment, including null or the same instance,
    /// so bindings re-evaluate after each refresh.
    /// </summary>
    public DruckVerlaufViewModel DruckVerlaufViewModel
    {
        get => _druckVerlaufViewModel;
        set 
        {
            _druckVerlaufViewModel = value;
            this.OnPropertyChanged();
        }
    }

    public DruckVerlaufContainerControl()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Marks the control dirty whether it is visible or not. The actual rebuild runs only in
    /// ApplySnapshot.
    /// </summary>
    private void OnSelectedFließwegChanged() => LazyRefresh.MarkDirty(this);

    private void UpdateIfVisible()
    {
        // All three inputs are needed. If any one is missing, publishing null clears the diagram.
        if (SelectedFließweg == null ||
            TrinkwasserOptionenFactory == null ||
            AuslegungsErgebnis == null)
        {
            DruckVerlaufViewModel = null;
            return;
        }

        TrinkwasserOptionen optionen = TrinkwasserOptionenFactory();

        if (SelectedFließweg is IEntnahmeFließweg entnahmeFließweg)
        {
            // Draw-off paths also need NormVolumenstromRepository. When it is null, the method
            // returns early and leaves the current DruckVerlaufViewModel as it was.
            if (NormVolumenstromRepository == null)
                return;


            // The result is cast directly, so a non-null object of another type throws
            // InvalidCastException, while null passes through to the check below. The out value is
            // discarded.
            EntnahmeFließwegErgebnisViewModel? viewModel =
                (EntnahmeFließwegErgebnisViewModel)FließwegViewModelCollectionFactory
                .TryCreateFließwegViewModel(entnahmeFließweg,
                AuslegungsErgebnis, TeilstreckenTabellenDependencies, RaumRepository, out _);

            if (viewModel == null)
            {
                DruckVerlaufViewModel = null;
                return;
            }


            // The segment result view models are filled in before this view model is handed to the
            // diagram view model.
            viewModel.SetTeilstreckenErgebnisViewModels();

            // Passes the maximum static pressure, NormVolumenstromRepository and the
            // NormVolumenströmeVerwenden flag, plus GetDiagramWidth and SetSelectedTeilstrecke as
            // callbacks into this control.
            DruckVerlaufViewModel = new EntnahmeFließwegDruckVerlaufViewModel(
                viewModel,
                optionen.MindestdruckOptionen.MaximalerRuheDruck,
                NormVolumenstromRepository,
                optionen.TrinkwasserDimensionierungsOptionen.NormVolumenströmeVerwenden,
                this.GetDiagramWidth,
                this.SetSelectedTeilstrecke);
        }
        else if (SelectedFließweg is ITrinkwasserZirkulationsKreis zkFließweg)
        {
            // Uses the same direct cast and null check as the draw-off branch.
            ZirkulationsKreisErgebnisViewModel? viewModel =
                (ZirkulationsKreisErgebnisViewModel)FließwegViewModelCollectionFactory
                .TryCreateFließwegViewModel(zkFließweg, AuslegungsErgebnis, 
                TeilstreckenTabellenDependencies, RaumRepository, out _);
            if (viewModel == null)
            {
                DruckVerlaufViewModel = null;
                return;
            }

            viewModel.SetTeilstreckenErgebnisViewModels();

            // The operating case is the loop's circulation case, chosen as the result rows choose it:
            // a PWH-C return gives the hot-water circulation, any other the cold-water one.
            BetriebsFall betriebsFall =
                zkFließweg.RücklaufFließweg.Medium is Medium.PWH_C
                ? BetriebsFall.PwhZirkulation
                : BetriebsFall.PwcZirkulation;

            // Circulation loops get MaterialRepository and the operating case, but no width
            // callback.
            DruckVerlaufViewModel = new ZirkulationsKreisDruckVerlaufViewModel(
                viewModel,
                optionen.MindestdruckOptionen.MaximalerRuheDruck,
                this.SetSelectedTeilstrecke,
                MaterialRepository,
                betriebsFall);
        }

        // A selection change that arrived while the control was hidden is passed once to the newly
        // built view model here, and then the flag is cleared. The early returns above skip this
        // step, so the flag stays set for a later refresh.
        if (_updateSelectedTeilstrecken)
        {
            _updateSelectedTeilstrecken = false;
            DruckVerlaufViewModel?.OnSelectedTeilstreckenChanged(SelectedTeilstrecken);
        }
    }


    private double GetDiagramWidth()
    {
        // Looks for the first EntnahmeFließwegDruckVerlaufControl below DruckVerlaufContainer and
        // takes its chart. The null-conditional step yields null when no such control exists.
        RadCartesianChart? viewer = DruckVerlaufContainer
            .ChildrenOfType<EntnahmeFließwegDruckVerlaufControl>()
            .FirstOrDefault()?
            .DruckverlaufDiagramm;

        // Falls back to 800 when no chart is found, when its width is NaN, or when it is narrower
        // than 50. For example, an ActualWidth of 0 before layout gives 800, while 1200 is
        // returned as is.
        if (viewer == null ||
            double.IsNaN(viewer.ActualWidth) ||
            viewer.ActualWidth < 50)
        {
            return 800;
        }
        return viewer.ActualWidth;
    }

    private void OnSelectedTeilstreckenChanged()
    {
        // While the control is visible, the current view model gets the new selection at once. If
        // there is no view model, the change is simply dropped.
        if (this.IsVisible)
        {
            DruckVerlaufViewModel?.OnSelectedTeilstreckenChanged(SelectedTeilstrecken);
            return;
        }
        // While the control is hidden, the selection is left for the next rebuild, and
        // UpdateIfVisible applies it after creating the new view model.
        LazyRefresh.MarkDirty(this);
        _updateSelectedTeilstrecken = true;
    }

    private void SetSelectedTeilstrecke(Teilstrecke? teilstrecke)
    {
        // Turns one segment, or null, into the selection collection, which is never null: null
        // gives an empty array. Setting the property fires OnSelectedTeilstreckenChanged, which
        // passes the selection back to the view model.
        SelectedTeilstrecken = teilstrecke != null
            ? new[] { teilstrecke }
            : Array.Empty<Teilstrecke>();
    }



    #region ILazyRefreshHost

    /// <summary>
    /// Set only when a selection change arrives while the control is hidden, and cleared once a
    /// rebuild has handed that selection over.
    /// </summary>
    bool _updateSelectedTeilstrecken = false;

    /// <summary>
    /// No background work is done here. The snapshot is always null, and ApplySnapshot ignores it
    /// and runs UpdateIfVisible.
    /// </summary>
    public object? ComputeSnapshot(CancellationToken token) => null;

    public void ApplySnapshot(object? snapshot) => UpdateIfVisible();

    #endregion
}
