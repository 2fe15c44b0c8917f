/*
 * Shows the data sheet of one flow path from a design result. The selection comes in either as
 * SelectedFließweg or as a number through SelectedFließwegNummer. A change of the selection or of
 * AuslegungsErgebnis rebuilds FließwegViewModel through the factory from those two plus
 * TeilstreckenTabellenDependencies and RaumRepository. It then raises PropertyChanged for the
 * number properties so their bindings refresh. A hint label stays visible while there is no view
 * model.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.UiServices;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.PipeNetwork.Model.Rooms;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Controls.FließwegDatenBlatt;

/// <summary>
///     Interaction logic for FließwegDatenblattControl.xaml
/// </summary>
public partial class FließwegDatenblattControl : UserControl, System.ComponentModel.INotifyPropertyChanged
{
    private bool _isRecursiveCall;

    public FließwegDatenblattControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Has no change callback and is read only during a rebuild, so a new repository takes effect
    /// at the next selection or result change.
    /// </summary>
    public IRaumRepository RaumRepository
    {
        get => (IRaumRepository)GetValue(RaumRepositoryProperty);
        set => SetValue(RaumRepositoryProperty, value);
    }

    public static readonly DependencyProperty RaumRepositoryProperty =
        DependencyProperty.Register("RaumRepository", typeof(IRaumRepository), typeof(FließwegDatenblattControl),
            new PropertyMetadata(default(IRaumRepository)));

    public IAuslegungsErgebnis AuslegungsErgebnis
    {
        get => (IAuslegungsErgebnis)GetValue(AuslegungsErgebnisProperty);
        set => SetValue(AuslegungsErgebnisProperty, value);
    }

    public static readonly DependencyProperty AuslegungsErgebnisProperty =
        DependencyProperty.Register("AuslegungsErgebnis", typeof(IAuslegungsErgebnis),
            typeof(FließwegDatenblattControl), new PropertyMetadata(default(IAuslegungsErgebnis),
                OnAuslegungsErgebnisChanged));

    /// <summary>
    /// A new design result rebuilds the view model for the current selection and refreshes the
    /// number range.
    /// </summary>
    private static void OnAuslegungsErgebnisChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var uc = (FließwegDatenblattControl)d;
        uc.UpdateViewFromSelection();
    }

    #region FließwegViewModel Properties

    /// <summary>
    /// Like RaumRepository, it is only handed to the factory and does not trigger a rebuild by
    /// itself.
    /// </summary>
    public TeilstreckenTabellenDependencies TeilstreckenTabellenDependencies
    {
        get => (TeilstreckenTabellenDependencies)GetValue(TeilstreckenTabellenDependenciesProperty);
        set => SetValue(TeilstreckenTabellenDependenciesProperty, value);
    }

    public static readonly DependencyProperty TeilstreckenTabellenDependenciesProperty =
        DependencyProperty.Register("TeilstreckenTabellenDependencies",
            typeof(TeilstreckenTabellenDependencies),
            typeof(FließwegDatenblattControl), new PropertyMetadata(default(TeilstreckenTabellenDependencies)));

    private void UpdateViewFromSelection()
    {
        if (_isRecursiveCall)
        {
            return;
        }

        try
        {
            IFließwegViewModelCollectionFactory fließwegViewModelFactory;
            // When the factory yields null, HintLabelVisibility switches to Visible through the
            // FließwegViewModel setter.
            FließwegViewModel = FließwegViewModelCollectionFactory.TryCreateFließwegViewModel(SelectedFließweg,
                AuslegungsErgebnis, TeilstreckenTabellenDependencies, RaumRepository, out fließwegViewModelFactory);

            // These are plain properties derived from the result and the view model, so bindings
            // only see new values through these notifications.
            OnPropertyChanged(nameof(MinFließwegNummer));
            OnPropertyChanged(nameof(MaxFließwegNummer));
            OnPropertyChanged(nameof(SelectedFließwegNummer));
        }
        finally
        {
            _isRecursiveCall = false;
        }
    }

    public int SelectedFließwegNummer
    {
        // Reports 0 when no view model exists, the same value that the setter maps to no
        // selection.
        get => FließwegViewModel?.LaufendeNummer ?? 0;
        set
        {
            var newValue = value;
            // Assigning the current number does nothing, so no needless rebuild is started.
            if (newValue == SelectedFließwegNummer)
            {
                return;
            }

            // For example, 3 selects whatever TryGetTeilstreckenFolge returns for 3, and 0 clears
            // the selection. Without a loaded result the selection becomes null. The assignment
            // fires OnSelectedFließwegChanged, which rebuilds the view model.
            SelectedFließweg =
                newValue == 0 ? null : AuslegungsErgebnis?.TryGetTeilstreckenFolge(newValue);
        }
    }

    public int MinFließwegNummer => 0;

    /// <summary>
    /// For flow paths numbered 1, 2 and 5 this gives 5; with no result or no flow paths it gives 0.
    /// </summary>
    public int MaxFließwegNummer => AuslegungsErgebnis?.Fließwege.Any() == true
        ? AuslegungsErgebnis.Fließwege.Max(f => f.LaufendeNummer)
        : 0;

    public ITeilstreckenFolge SelectedFließweg
    {
        get => (ITeilstreckenFolge)GetValue(SelectedFließwegProperty);
        set => SetValue(SelectedFließwegProperty, value);
    }

    public static readonly DependencyProperty SelectedFließwegProperty =
        DependencyProperty.Register("SelectedFließweg", typeof(ITeilstreckenFolge),
            typeof(FließwegDatenblattControl),
            new PropertyMetadata(default(ITeilstreckenFolge), OnSelectedFließwegChanged));

    /// <summary>
    /// Rebuilds the view model whenever the selected flow path changes, whether it is set directly
    /// or through SelectedFließwegNummer.
    /// </summary>
    private static void OnSelectedFließwegChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var uc = (FließwegDatenblattControl)d;
        uc.UpdateViewFromSelection();
    }

    private TeilstreckenFolgeViewModel _fließwegViewModel;

    public TeilstreckenFolgeViewModel FließwegViewModel
    {
        get => _fließwegViewModel;
        // Notifies on every assignment, even of the same instance, and also refreshes
        // HintLabelVisibility, which depends on this value.
        set
        {
            _fließwegViewModel = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(HintLabelVisibility));
        }
    }

    public Visibility HintLabelVisibility => FließwegViewModel == null ? Visibility.Visible : Visibility.Collapsed;

    #endregion

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
}
