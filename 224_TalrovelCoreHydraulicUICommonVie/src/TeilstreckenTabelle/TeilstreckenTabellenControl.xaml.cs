/*
 * Shows a result table for a set of Teilstrecke objects. A change to the Teilstrecken dependency
 * property rebuilds the ITeilstreckeErgebnisViewModelCollection through the factory. If the list
 * is null or any item lacks a Rohr, the collection is cleared and a hint text is shown instead.
 * Changes to SelectedTeilstrecken, IstErgebnisUpToDate and IsGridContextMenuEnabled are forwarded
 * to the single TeilstreckenTabelleTemplateBasisControl in the visual tree, which resynchronises
 * its grid selection and, in the other direction, writes user selections back into
 * SelectedTeilstrecken. PropertyChanged carries changes of the plain CLR properties to bindings.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views.Properties;
using Talrovel.Ui.Wpf.Services;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenTabelle
{
  public partial class TeilstreckenTabellenControl : UserControl, INotifyPropertyChanged
  {
    /// <summary>
    /// Assign this only through TeilstreckeErgebnisViewModelCollection so that both notifications
    /// fire.
    /// </summary>
    private ITeilstreckeErgebnisViewModelCollection _teilstreckeErgebnisViewModelCollection;
    /// <summary>
    /// Both hint labels are read from resources once per type initialisation.
    /// </summary>
    private static string KeineTeilstreckenAusgewähltLabel { get; } = Properties.Resources.TeilstreckenTabellenControl_KeineTeilstreckenAusgewähltLabel;
    private static string TeilstreckenNichtBerechnetLabel { get; } = Properties.Resources.TeilstreckenTabellenControl_Teilstrecken_müssen_noch_dimensioniert_werden;
    private string _hintLabelText = KeineTeilstreckenAusgewähltLabel;


    /// <summary>
    /// WPF invokes the callback only when the value changes, so changing the items of the same
    /// enumerable in place does not rebuild the collection.
    /// </summary>
    public static readonly DependencyProperty TeilstreckenProperty = DependencyProperty.Register(
      nameof(Teilstrecken), typeof(IEnumerable<Teilstrecke>), typeof(TeilstreckenTabellenControl), new PropertyMetadata(null, OnTeilstreckenChanged));

    /// <summary>
    /// The template control assigns this property itself, and its ignore flag stops the resulting
    /// callback from resyncing the grid a second time.
    /// </summary>
    public static readonly DependencyProperty SelectedTeilstreckenProperty = DependencyProperty.Register(
      nameof(SelectedTeilstrecken), typeof(IEnumerable<Teilstrecke>), typeof(TeilstreckenTabellenControl), new PropertyMetadata(null, OnSelectedTeilstreckenChanged));

    public static readonly DependencyProperty IstErgebnisUpToDateProperty = DependencyProperty.Register(
      nameof(IstErgebnisUpToDate), typeof(bool), typeof(TeilstreckenTabellenControl), new PropertyMetadata(true, OnIstErgebnisUpToDateChanged));

    public static readonly DependencyProperty IsGridContextMenuEnabledProperty = DependencyProperty.Register(
      nameof(IsGridContextMenuEnabled), typeof(bool), typeof(TeilstreckenTabellenControl), new PropertyMetadata(false, OnIsGridContextMenuEnabledChanged));

    /// <summary>
    /// This property has no change callback and is read only when the collection is rebuilt, so set
    /// it before Teilstrecken.
    /// </summary>
    public static readonly DependencyProperty TeilstreckenTabellenDependenciesProperty = DependencyProperty.Register(
      nameof(TeilstreckenTabellenDependencies), typeof(TeilstreckenTabellenDependencies), typeof(TeilstreckenTabellenControl), new PropertyMetadata(default(TeilstreckenTabellenDependencies)));

    public TeilstreckenTabellenControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// This property raises no notification and is read only during a rebuild, so it must be set
    /// before Teilstrecken changes in order to take effect.
    /// </summary>
    public BetriebsFall? BetriebsFall { get; set; }

    private static void OnTeilstreckenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var control = (TeilstreckenTabellenControl)d;
      control.CreateTeilstreckeErgebnisViewModelCollection();
    }

    public IEnumerable<Teilstrecke> Teilstrecken
    {
      get => (IEnumerable<Teilstrecke>)GetValue(TeilstreckenProperty);
      set => SetValue(TeilstreckenProperty, value);
    }

    private static void OnSelectedTeilstreckenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var control = (TeilstreckenTabellenControl)d;
      control.UpdateSelectionOfView();
    }

    public IEnumerable<Teilstrecke> SelectedTeilstrecken
    {
      get => (IEnumerable<Teilstrecke>)GetValue(SelectedTeilstreckenProperty);
      set => SetValue(SelectedTeilstreckenProperty, value);
    }

    private static void OnIstErgebnisUpToDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var control = (TeilstreckenTabellenControl)d;
      control.UpdateSelectionOfView();
    }

    public bool IstErgebnisUpToDate
    {
      get => (bool)GetValue(IstErgebnisUpToDateProperty);
      set => SetValue(IstErgebnisUpToDateProperty, value);
    }

    private static void OnIsGridContextMenuEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var control = (TeilstreckenTabellenControl)d;
      control.UpdateSelectionOfView();
    }

    public bool IsGridContextMenuEnabled
    {
      get => (bool)GetValue(IsGridContextMenuEnabledProperty);
      set => SetValue(IsGridContextMenuEnabledProperty, value);
    }

    public TeilstreckenTabellenDependencies TeilstreckenTabellenDependencies
    {
      get => (TeilstreckenTabellenDependencies)GetValue(TeilstreckenTabellenDependenciesProperty);
      set => SetValue(TeilstreckenTabellenDependenciesProperty, value);
    }


    private void CreateTeilstreckeErgebnisViewModelCollection()
    {
      // A single item without a Rohr is enough: for five sections with one null Rohr, the table is
      // hidden and the "not yet dimensioned" hint is shown.
      if (Teilstrecken == null || Teilstrecken.Any(ts => ts.Rohr == null))
      {
        HintLabelText = TeilstreckenNichtBerechnetLabel;
        TeilstreckeErgebnisViewModelCollection = null;
        return;
      }

      HintLabelText = KeineTeilstreckenAusgewähltLabel;
      // The out value is discarded. If the factory returns null, the hint becomes visible and
      // shows the no-selection text.
      TeilstreckeErgebnisViewModelCollection = TeilstreckeErgebnisViewModelCollectionFactory.TryCreateTeilstreckeErgebnisViewModelCollection(Teilstrecken,
        BetriebsFall,
        TeilstreckenTabellenDependencies,
        out _);
    }

    public ITeilstreckeErgebnisViewModelCollection TeilstreckeErgebnisViewModelCollection
    {
      get => _teilstreckeErgebnisViewModelCollection;
      // The setter has no equality check, so every assignment notifies both this property and
      // HintLabelVisibility, which is derived from it.
      set
      {
        _teilstreckeErgebnisViewModelCollection = value;
        OnPropertyChanged(nameof(TeilstreckeErgebnisViewModelCollection));
        OnPropertyChanged(nameof(HintLabelVisibility));
      }
    }

    public Visibility HintLabelVisibility => TeilstreckeErgebnisViewModelCollection == null ? Visibility.Visible : Visibility.Collapsed;

    public string HintLabelText
    {
      get => _hintLabelText;
      set
      {
        // Assigning the current text raises no notification.
        if (!_hintLabelText.Equals(value))
        {
          _hintLabelText = value;
          OnPropertyChanged(nameof(HintLabelText));
        }
      }
    }

    #region PropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion
    #region Methods

    private void UpdateSelectionOfView()
    {
      // SingleOrDefault returns null while no template control exists in the visual tree, so the
      // call is skipped in that case, and it throws if there are two or more.
      TeilstreckenTabelleTemplateBasisControl basisControl = this.GetVisualChildrenOfType<TeilstreckenTabelleTemplateBasisControl>(true).SingleOrDefault();
      basisControl?.UpdateSelectionOfView();
    }

    #endregion
  }
}
