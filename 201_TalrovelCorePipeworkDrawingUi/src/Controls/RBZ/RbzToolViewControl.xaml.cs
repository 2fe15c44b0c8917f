/*
 * Hosts the Rbz tool view: callers supply a repository, drawing functions, a GewerkId, a
 * selection, a building model and an optional Raumbuch selection control through dependency
 * properties. The building model decides which rooms table is shown, a MitRaumbuchTabellenControl
 * when it is non-null and otherwise an OhneRaumbuchTabellenControl, each bound one-way back to
 * this control's properties. Room edits from whichever table is current are forwarded through
 * RoomsEdited. Changes to the four inputs raise PropertyChanged so that ToolViewContentVisibility,
 * which hides the content until all four are set, is read again by its bindings.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui.Contracts;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.RBZ;

/// <summary>
///     Interaction logic for RbzToolViewControl.xaml
/// </summary>
public partial class RbzToolViewControl : UserControl, INotifyPropertyChanged
{
    /// <summary>
    /// Relays the current table's RoomsEdited to this control's subscribers; it is attached to each
    /// new table and removed from the replaced one in OnRbzGebäudeModellChanged.
    /// </summary>
    private void RoomsTableControl_RoomsEdited(IEnumerable<RbzRoomInfo> rooms)
    {
        RoomsEdited?.Invoke(rooms);
    }

    public event RoomsEditedHandler? RoomsEdited;

    #region RbzConfigurationRepository

    public static readonly DependencyProperty RbzConfigurationRepositoryProperty = DependencyProperty.Register(
        "RbzConfigurationRepository", typeof(RbzConfigurationRepository), typeof(RbzToolViewControl),
        new PropertyMetadata(default(RbzConfigurationRepository?), OnRbzConfigurationRepositoryChanged));

    private static void OnRbzConfigurationRepositoryChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctrl = (RbzToolViewControl)d;
        // Each of the four input callbacks goes through UpdateViewFromSelection, which announces
        // the property itself and ToolViewContentVisibility.
        ctrl.UpdateViewFromSelection(nameof(RbzConfigurationRepository));
    }

    public RbzConfigurationRepository? RbzConfigurationRepository
    {
        get => (RbzConfigurationRepository?)GetValue(RbzConfigurationRepositoryProperty);
        set => SetValue(RbzConfigurationRepositoryProperty, value);
    }

    #endregion

    #region DrawingFunctions

    public static readonly DependencyProperty DrawingFunctionsProperty = DependencyProperty.Register(
        "DrawingFunctions", typeof(IDrawingFunctions), typeof(RbzToolViewControl),
        new PropertyMetadata(default(IDrawingFunctions?), OnDrawingFunctionsChanged));

    private static void OnDrawingFunctionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctrl = (RbzToolViewControl)d;
        ctrl.UpdateViewFromSelection(nameof(DrawingFunctions));
    }

    public IDrawingFunctions? DrawingFunctions
    {
        get => (IDrawingFunctions?)GetValue(DrawingFunctionsProperty);
        set => SetValue(DrawingFunctionsProperty, value);
    }

    #endregion

    #region GewerkId

    public static readonly DependencyProperty GewerkIdProperty =
        DependencyProperty.Register("GewerkId", typeof(GewerkId?), typeof(RbzToolViewControl),
            new PropertyMetadata(default(GewerkId?), OnGewerkIdChanged));

    private static void OnGewerkIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctrl = (RbzToolViewControl)d;
        ctrl.UpdateViewFromSelection(nameof(GewerkId));
    }

    public GewerkId? GewerkId
    {
        get => (GewerkId?)GetValue(GewerkIdProperty);
        set => SetValue(GewerkIdProperty, value);
    }

    #endregion

    #region RbzSelection

    public static readonly DependencyProperty RbzSelectionProperty =
        DependencyProperty.Register("RbzSelection", typeof(RbzSelection), typeof(RbzToolViewControl),
            new PropertyMetadata(default(RbzSelection?), OnRbzSelectionChanged));

    private static void OnRbzSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctrl = (RbzToolViewControl)d;
        // The selection needs a callback here because ToolViewContentVisibility depends on it.
        ctrl.UpdateViewFromSelection(nameof(RbzSelection));
    }

    public RbzSelection RbzSelection
    {
        get => (RbzSelection)GetValue(RbzSelectionProperty);
        set => SetValue(RbzSelectionProperty, value);
    }

    #endregion

    #region RbzGebäudeModellProperty

    /// <summary>
    /// Default value of RbzGebäudeModellProperty, shared by all instances, so the property reads
    /// null only if a caller sets null. WPF runs no change callback for a default, so no table is
    /// built until a different value is assigned.
    /// </summary>
    public static RbzGebäudeModell EmptyGebäudeModell = new("Kein Modell", []);

    public static readonly DependencyProperty RbzGebäudeModellProperty = DependencyProperty.Register(
        "RbzGebäudeModell", typeof(RbzGebäudeModell), typeof(RbzToolViewControl),
        new PropertyMetadata(EmptyGebäudeModell, OnRbzGebäudeModellPropertyChanged));

    private static void OnRbzGebäudeModellPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctrl = (RbzToolViewControl)d;
        ctrl.OnRbzGebäudeModellChanged();
    }

    public RbzGebäudeModell RbzGebäudeModell
    {
        get => (RbzGebäudeModell)GetValue(RbzGebäudeModellProperty);
        set => SetValue(RbzGebäudeModellProperty, value);
    }

    #endregion

    #region RaumbuchSelectionControlProperty

    public static readonly DependencyProperty RaumbuchSelectionControlProperty = DependencyProperty.Register(
        "RaumbuchSelectionControl", typeof(Control), typeof(RbzToolViewControl),
        new PropertyMetadata(default, OnRaumbuchSelectionControlPropertyChanged));

    private static void OnRaumbuchSelectionControlPropertyChanged(DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        var ctrl = (RbzToolViewControl)d;
        ctrl.OnRaumbuchSelectionControlChanged();
    }

    private void OnRaumbuchSelectionControlChanged()
    {
        // Puts the supplied control into the host slot; a null value empties it.
        RaumbuchSelectionContentControl.Content = RaumbuchSelectionControl;
    }

    public Control? RaumbuchSelectionControl
    {
        get => (Control?)GetValue(RaumbuchSelectionControlProperty);
        set => SetValue(RaumbuchSelectionControlProperty, value);
    }

    #endregion

    // ###########################################################################

    public RbzToolViewControl()
    {
        InitializeComponent();
    }

    // ###########################################################################

    private bool IsRuleBasedDrawingSupported
    {
        get
        {
            // Read only when a table is built, so a later DrawingFunctions or GewerkId change does
            // not show or hide rule-based columns on the current table; it applies the next time
            // RbzGebäudeModell changes.
            return DrawingFunctions != null && DrawingFunctions.IstSchemaZeichnung() &&
                   (GewerkId == Talrovel.Core.EntityModel.Pipework.GewerkModel.GewerkId.PwwMedienNetze ||
                    GewerkId == Talrovel.Core.EntityModel.Pipework.GewerkModel.GewerkId.PwwSiAuslegung);
        }
    }

    private void OnRbzGebäudeModellChanged()
    {
        // Kept so the old table can be detached after the new one is already in place.
        var oldContent = RaumbuchTabelleContentControl.Content;

        // The default EmptyGebäudeModell also takes this branch; the Ohne table appears only after
        // an explicit null.
        if (RbzGebäudeModell != null)
        {
            // DataContext = this lets the path-only bindings below resolve against this control's
            // properties, and OneWay keeps the table from writing values back.
            var ctrl = new MitRaumbuchTabellenControl
            {
                DataContext = this
            };
            ctrl.SetBinding(MitRaumbuchTabellenControl.RbzGebäudeModellProperty,
                new Binding(nameof(RbzGebäudeModell)) { Mode = BindingMode.OneWay });
            ctrl.SetBinding(MitRaumbuchTabellenControl.RbzConfigurationRepositoryProperty,
                new Binding(nameof(RbzConfigurationRepository)) { Mode = BindingMode.OneWay });
            ctrl.SetBinding(MitRaumbuchTabellenControl.GewerkIdProperty,
                new Binding(nameof(GewerkId)) { Mode = BindingMode.OneWay });
            ctrl.SetBinding(MitRaumbuchTabellenControl.RbzSelectionProperty,
                new Binding(nameof(RbzSelection)) { Mode = BindingMode.OneWay });
            if (!IsRuleBasedDrawingSupported) ctrl.HideRuleBasedDrawingColumns();
            // Subscribed before the table is shown so no edit from it is missed.
            ctrl.RoomsEdited += RoomsTableControl_RoomsEdited;
            RaumbuchTabelleContentControl.Content = ctrl;
        }
        else
        {
            // The table without Raumbuch gets no RbzGebäudeModell binding, only repository,
            // GewerkId and selection.
            var ctrl = new OhneRaumbuchTabellenControl
            {
                DataContext = this
            };
            ctrl.SetBinding(OhneRaumbuchTabellenControl.RbzConfigurationRepositoryProperty,
                new Binding(nameof(RbzConfigurationRepository)) { Mode = BindingMode.OneWay });
            ctrl.SetBinding(OhneRaumbuchTabellenControl.GewerkIdProperty,
                new Binding(nameof(GewerkId)) { Mode = BindingMode.OneWay });
            ctrl.SetBinding(OhneRaumbuchTabellenControl.RbzSelectionProperty,
                new Binding(nameof(RbzSelection)) { Mode = BindingMode.OneWay });
            if (!IsRuleBasedDrawingSupported) ctrl.HideRuleBasedDrawingColumns();
            ctrl.RoomsEdited += RoomsTableControl_RoomsEdited;
            RaumbuchTabelleContentControl.Content = ctrl;
        }

        // Detaching the old table stops it from raising RoomsEdited through this control, and
        // ClearAllBindings stops it tracking this control's properties. For example, setting the
        // model to null swaps a Mit table for an Ohne table and detaches the Mit one here; a new
        // non-null model likewise replaces and detaches the previous Mit table.
        if (oldContent is MitRaumbuchTabellenControl withRaumbuchCtrl)
        {
            withRaumbuchCtrl.RoomsEdited -= RoomsTableControl_RoomsEdited;
            BindingOperations.ClearAllBindings(withRaumbuchCtrl);
        }
        else if (oldContent is OhneRaumbuchTabellenControl withoutRaumbuchCtrl)
        {
            withoutRaumbuchCtrl.RoomsEdited -= RoomsTableControl_RoomsEdited;
            BindingOperations.ClearAllBindings(withoutRaumbuchCtrl);
        }
    }

    private void UpdateViewFromSelection(string propertyName)
    {
        // Every input that feeds the visibility passes through here, so the visibility is
        // announced on each change.
        OnPropertyChanged(propertyName);
        OnPropertyChanged(nameof(ToolViewContentVisibility));
    }

    /// <summary>
    /// Collapsed while any of GewerkId, the repository, the selection or DrawingFunctions is null.
    /// For example, with the other three set but RbzSelection null, the content stays hidden.
    /// RbzGebäudeModell plays no part.
    /// </summary>
    public Visibility ToolViewContentVisibility => GewerkId == null ||
                                                   RbzConfigurationRepository == null ||
                                                   RbzSelection == null ||
                                                   DrawingFunctions == null
        ? Visibility.Collapsed
        : Visibility.Visible;

    // ###########################################################################

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
