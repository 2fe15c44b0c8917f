/*
 * Hosts the Rbz configuration manager: callers set a repository, drawing functions, a GewerkId and
 * a selection through dependency properties, and the control builds a
 * RbzConfigurationManagerViewModel from them. A new view model is created whenever the repository
 * or GewerkId changes, while a DrawingFunctions change is pushed into the existing one. The
 * selection is never copied into the view model; it gets a delegate that returns the control's
 * current RbzSelection. ViewModel and IsRuleBasedDrawingSupported are plain properties that report
 * changes through PropertyChanged so the XAML can bind to them.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Core.Rbz.RaumErfassung.RbzCalculations;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.RBZ;

/// <summary>
///     Interaction logic for RbzConfigurationManagerControl.xaml
/// </summary>
public partial class RbzConfigurationManagerControl : UserControl, INotifyPropertyChanged
{
    public static readonly DependencyProperty RbzConfigurationRepositoryProperty = DependencyProperty.Register(
        "RbzConfigurationRepository", typeof(RbzConfigurationRepository), typeof(RbzConfigurationManagerControl),
        new PropertyMetadata(default(RbzConfigurationRepository?), OnRbzConfigurationRepositoryChanged));

    public static readonly DependencyProperty DrawingFunctionsProperty = DependencyProperty.Register(
        "DrawingFunctions", typeof(IDrawingFunctions), typeof(RbzConfigurationManagerControl),
        new PropertyMetadata(default(IDrawingFunctions?), OnDrawingFunctionsChanged));

    public static readonly DependencyProperty GewerkIdProperty = DependencyProperty.Register("GewerkId",
        typeof(GewerkId?), typeof(RbzConfigurationManagerControl),
        new PropertyMetadata(default(GewerkId?), OnGewerkIdChanged));

    /// <summary>
    /// Has no change callback: the view model reads this value through the delegate passed in
    /// UpdateViewFromSelection, so a new selection needs no rebuild.
    /// </summary>
    public static readonly DependencyProperty RbzSelectionProperty =
        DependencyProperty.Register("RbzSelection", typeof(RbzSelection), typeof(RbzConfigurationManagerControl));

    /// <summary>
    /// Backing field for ViewModel; it is replaced, not mutated, on each repository or GewerkId
    /// change, and is null while either of them is null.
    /// </summary>
    private RbzConfigurationManagerViewModel? _viewModel;

    public RbzConfigurationManagerControl()
    {
        InitializeComponent();
    }

    // ###########################################################################
    //  RbzConfigurationRepository (DependencyProperty)

    private static void OnRbzConfigurationRepositoryChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var manager = (RbzConfigurationManagerControl)d;
        // Any repository change, including clearing it, rebuilds or nulls the view model.
        manager.UpdateViewFromSelection();
    }

    public RbzConfigurationRepository? RbzConfigurationRepository
    {
        get => (RbzConfigurationRepository?)GetValue(RbzConfigurationRepositoryProperty);
        set => SetValue(RbzConfigurationRepositoryProperty, value);
    }

    // ###########################################################################
    //  DrawingFunctions (DependencyProperty)

    private static void OnDrawingFunctionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var manager = (RbzConfigurationManagerControl)d;
        manager.UpdateDrawingFunctions();
    }

    public IDrawingFunctions? DrawingFunctions
    {
        get => (IDrawingFunctions?)GetValue(DrawingFunctionsProperty);
        set => SetValue(DrawingFunctionsProperty, value);
    }

    // ###########################################################################
    //  GewerkId (DependencyProperty)

    private static void OnGewerkIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var manager = (RbzConfigurationManagerControl)d;
        manager.UpdateViewFromSelection();
        // IsRuleBasedDrawingSupported depends on GewerkId, so bindings must be told here; a
        // repository change cannot affect it, which is why the repository callback does not raise
        // it.
        manager.OnPropertyChanged(nameof(IsRuleBasedDrawingSupported));
    }

    public GewerkId? GewerkId
    {
        get => (GewerkId?)GetValue(GewerkIdProperty);
        set => SetValue(GewerkIdProperty, value);
    }

    public RbzSelection RbzSelection
    {
        get => (RbzSelection)GetValue(RbzSelectionProperty);
        set => SetValue(RbzSelectionProperty, value);
    }

    // ###########################################################################

    public RbzConfigurationManagerViewModel? ViewModel
    {
        get => _viewModel;
        set
        {
            _viewModel = value;
            // Announces ViewModel by name so bound XAML switches to the new or null view model.
            OnPropertyChanged();
        }
    }

    public bool IsRuleBasedDrawingSupported
    {
        get
        {
            // True only when DrawingFunctions is set, its IstSchemaZeichnung returns true, and
            // GewerkId is PwwMedienNetze or PwwSiAuslegung; a null DrawingFunctions makes the ?.
            // yield null, which is not == true, and a null GewerkId matches neither value.
            return DrawingFunctions?.IstSchemaZeichnung() == true &&
                   (GewerkId == Talrovel.Core.EntityModel.Pipework.GewerkModel.GewerkId.PwwMedienNetze ||
                    GewerkId == Talrovel.Core.EntityModel.Pipework.GewerkModel.GewerkId.PwwSiAuslegung);
        }
    }


    // ###########################################################################

    private void UpdateViewFromSelection()
    {
        // Both inputs are required: with the repository set but GewerkId null the result is a null
        // ViewModel. Otherwise the fresh view model gets EditRbzConfiguration as its edit callback
        // and a lambda that reads RbzSelection at the moment it is called.
        ViewModel = RbzConfigurationRepository == null || GewerkId == null
            ? null
            : new RbzConfigurationManagerViewModel(RbzConfigurationRepository, GewerkId.Value,
                EditRbzConfiguration, () => RbzSelection)
            {
                DrawingFunctions = DrawingFunctions
            };
    }

    /// <summary>
    /// Edit callback for the view model: opens RbzConfigurationEditorDialog modally on the given
    /// data and returns true only for a true dialog result; a null result counts as false.
    /// </summary>
    private bool EditRbzConfiguration(RbzConfigurationData rbzConfigurationData)
    {
        var editorDlg = new RbzConfigurationEditorDialog(rbzConfigurationData);
        return editorDlg.ShowDialog() ?? false;
    }

    private void UpdateDrawingFunctions()
    {
        // Updates the current view model in place instead of rebuilding it; with no view model
        // yet, the value is picked up by the initializer in UpdateViewFromSelection at the next
        // rebuild.
        if (ViewModel != null) ViewModel.DrawingFunctions = DrawingFunctions;
        // Raised even when no view model exists, since this property reads DrawingFunctions
        // directly.
        OnPropertyChanged(nameof(IsRuleBasedDrawingSupported));
    }


    /// <summary>
    /// Used for the plain CLR properties; the dependency properties notify bindings through WPF
    /// itself.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
