/*
 * Shows a small bordered marker whose background tells whether a property holds a user-set value:
 * blue when PropertyIsUserValue is true, white when it is false or null. The colour is set on
 * Loaded and again whenever PropertyIsUserValue changes. The tooltip text is chosen from the same
 * flag only when the tooltip opens. A context menu is built once in the constructor and, each time
 * a left or right click opens it, refreshed from the current text and command properties.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Talrovel.Ui.PropertyGrids.Properties;
using Telerik.Windows.Controls;

namespace Talrovel.Ui.PropertyGrids
{
  /// <summary>
  /// Interaction logic for UserValueIndicatorBasicControl.xaml
  /// </summary>
  public partial class UserValueIndicatorBasicControl : UserControl
  {
    /// <summary>
    /// Default text for the reset item. SetContextMenu copies the current value into the first menu
    /// item each time the menu opens.
    /// </summary>
    public static readonly DependencyProperty ResetMenuItemTextProperty =
      DependencyProperty.Register(
        nameof(ResetMenuItemText),
        typeof(string),
        typeof(UserValueIndicatorBasicControl),
        new PropertyMetadata(
          Properties.Resources.UserValueControl_Auf_Standard_zurücksetzen));

    public string ResetMenuItemText
    {
      get { return (string)GetValue(ResetMenuItemTextProperty); }
      set { SetValue(ResetMenuItemTextProperty, value); }
    }

    /// <summary>
    /// Default header for the second menu item; SetContextMenu decides from this value whether that
    /// item is shown.
    /// </summary>
    public static readonly DependencyProperty FestsetzenMenuItemTextProperty =
      DependencyProperty.Register(
        nameof(FestsetzenMenuItemText),
        typeof(string),
        typeof(UserValueIndicatorBasicControl),
        new PropertyMetadata(
          Properties.Resources.UserValueControl_Wert_festsetzen));

    public string FestsetzenMenuItemText
    {
      get { return (string)GetValue(FestsetzenMenuItemTextProperty); }
      set { SetValue(FestsetzenMenuItemTextProperty, value); }
    }

    public static readonly DependencyProperty ResetUserValueCommandProperty =
      DependencyProperty.Register(
        nameof(ResetUserValueCommand),
        typeof(ICommand),
        typeof(UserValueIndicatorBasicControl),
        new PropertyMetadata(null));

    public ICommand ResetUserValueCommand
    {
      get { return (ICommand)GetValue(ResetUserValueCommandProperty); }
      set { SetValue(ResetUserValueCommandProperty, value); }
    }

    public static readonly DependencyProperty WertFestlegenCommandProperty =
      DependencyProperty.Register(
        nameof(WertFestlegenCommand),
        typeof(ICommand),
        typeof(UserValueIndicatorBasicControl),
        new PropertyMetadata(null));

    public ICommand WertFestlegenCommand
    {
      get { return (ICommand)GetValue(WertFestlegenCommandProperty); }
      set { SetValue(WertFestlegenCommandProperty, value); }
    }

    /// <summary>
    /// These are plain CLR properties, not dependency properties, so they cannot be binding
    /// targets. They are read only when the tooltip opens.
    /// </summary>
    public string FestgelegterWertText { get; set; } = Properties.Resources.UserValueControl_Festgelegter_Wert;

    public string KeinFestgelegterWertText { get; set; } = Properties.Resources.UserValueControl_Voreingestellter_Wert;

    /// <summary>
    /// The change callback recolours the border whenever the flag changes.
    /// </summary>
    public static readonly DependencyProperty PropertyIsUserValueProperty =
      DependencyProperty.Register(
        nameof(PropertyIsUserValue),
        typeof(bool?),
        typeof(UserValueIndicatorBasicControl),
        new PropertyMetadata(
          null,
          OnIsUserValueOrPropertyNameChanged));

    public static readonly DependencyProperty PropertyIsEnabledProperty =
      DependencyProperty.Register(
        nameof(PropertyIsEnabled),
        typeof(bool?),
        typeof(UserValueIndicatorBasicControl),
        new PropertyMetadata(
          null,
          null));

    public UserValueIndicatorBasicControl()
    {
      InitializeComponent();
      Loaded += UserValueIndicatorBasicControl_Loaded;
      // A non-null placeholder is needed so that WPF raises ToolTipOpening, where the real text is
      // filled in.
      UserValueBorder.ToolTip = "";
      UserValueBorder.ToolTipOpening += UserValueBorderOnToolTipOpening;
      // At construction the command properties still hold their null defaults, so the items start
      // without commands. SetContextMenu replaces header and command on every open.
      CreateContextMenu();
    }

    private void CreateContextMenu()
    {
      RadContextMenu contextMenu = new RadContextMenu();

      RadMenuItem ciUserValueOff = new RadMenuItem { Header = Properties.Resources.UserValueControl_Auf_Standard_zurücksetzen, Command = ResetUserValueCommand };
      contextMenu.Items.Add(ciUserValueOff);

      RadMenuItem ciUserValueUse = new RadMenuItem { Header = Properties.Resources.UserValueControl_Wert_festsetzen, Command = WertFestlegenCommand };
      contextMenu.Items.Add(ciUserValueUse);

      RadContextMenu.SetContextMenu(UserValueBorder, contextMenu);
    }

    private void UserValueBorderOnToolTipOpening(object sender, ToolTipEventArgs toolTipEventArgs)
    {
      UserValueBorder.ToolTip = GetToolTipText();
    }

    private string GetToolTipText()
    {
      // Null counts as not user-set, which matches the white background.
      if (PropertyIsUserValue == true)
        return this.FestgelegterWertText;
      return this.KeinFestgelegterWertText;
    }

    public bool? PropertyIsUserValue
    {
      get { return (bool?)GetValue(PropertyIsUserValueProperty); }
      set { SetValue(PropertyIsUserValueProperty, value); }
    }

    public bool? PropertyIsEnabled
    {
      get { return (bool?)GetValue(PropertyIsEnabledProperty); }
      set { SetValue(PropertyIsEnabledProperty, value); }
    }

    private static void OnIsUserValueOrPropertyNameChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
    {
      ((UserValueIndicatorBasicControl)obj).UpdateBackgroundBrush();
    }

    private void UserValueIndicatorBasicControl_Loaded(object sender, RoutedEventArgs e)
    {
      // The change callback fires only on changes, so the unset default never triggers it; Loaded
      // paints the initial colour.
      UpdateBackgroundBrush();
    }

    private void UpdateBackgroundBrush()
    {
      this.UserValueBorder.Background = GetBackgroundBrush();
    }

    private Brush GetBackgroundBrush()
    {
      if (PropertyIsUserValue == true)
        return Brushes.Blue;

      return Brushes.White;
    }

    private void SetContextMenu()
    {
      // Reuses the menu attached in the constructor. Its data context is whatever object the
      // border's Tag holds, and it is opened before its items are updated.
      RadContextMenu contextMenu = RadContextMenu.GetContextMenu(UserValueBorder);
      contextMenu.PlacementTarget = this;
      contextMenu.DataContext = UserValueBorder.Tag;
      contextMenu.IsOpen = true;

      ((RadMenuItem)contextMenu.Items[0]).Header = ResetMenuItemText;
      ((RadMenuItem)contextMenu.Items[0]).Command = ResetUserValueCommand;
      // An empty text removes the second item from the menu; setting a text later adds it
      // back.
      if (string.IsNullOrEmpty(FestsetzenMenuItemText))
      {
        if(contextMenu.Items.Count > 1)
          contextMenu.Items.RemoveAt(1);
      }
      else
      {
        // Re-adds a blank item when an earlier open removed it, so index 1 exists for the header
        // and command set below.
        if (contextMenu.Items.Count < 2)
          contextMenu.Items.Add(new RadMenuItem());
        ((RadMenuItem)contextMenu.Items[1]).Header = FestsetzenMenuItemText;
        ((RadMenuItem)contextMenu.Items[1]).Command = WertFestlegenCommand;
      }
    }

    /// <summary>
    /// A left click opens the same menu; marking the event handled stops it from going further.
    /// </summary>
    private void UIElement_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      SetContextMenu();
      e.Handled = true;
    }

    private void UserValueBorder_OnContextMenuOpening(object sender, ContextMenuEventArgs e)
    {
      SetContextMenu();
    }
  }
}
