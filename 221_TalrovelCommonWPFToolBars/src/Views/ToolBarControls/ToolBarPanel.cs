/*
 * Templated control whose template supplies the main menu and four toolbar trays. When the
 * template is applied, it binds the menu's items to the active toolbar set's MainMenu on the
 * ToolBarService singleton and registers each tray with that service. The tray contents themselves
 * are managed by the service. The context menu is rebuilt each time it opens. It lists the
 * toolbars of the active set that are available in the current perspective, then a separator and
 * two entries that open the toolbar editor and the command browser.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Linq;
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;
using Talrovel.Common.WPF.ToolBars.Services;
using Telerik.Windows.Controls;

namespace Talrovel.Common.WPF.ToolBars.Views.ToolBarControls
{
  [TemplatePart(Name = "PART_MainMenu", Type = typeof(Menu))]
  [TemplatePart(Name = "PART_TopTray", Type = typeof(TalrovelToolBarTray))]
  [TemplatePart(Name = "PART_BottomTray", Type = typeof(TalrovelToolBarTray))]
  [TemplatePart(Name = "PART_LeftTray", Type = typeof(TalrovelToolBarTray))]
  [TemplatePart(Name = "PART_RightTray", Type = typeof(TalrovelToolBarTray))]
  public class ToolBarPanel : ContentControl
  {
    static ToolBarPanel()
    {
      // Makes the control look up its theme style keyed by its own type.
      DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolBarPanel), new FrameworkPropertyMetadata(typeof(ToolBarPanel)));
    }

    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();

      // The PART_MainMenu element must be a RadMenu; otherwise the as-cast gives null and
      // SetBinding fails.
      RadMenu mainMenu = this.Template.FindName("PART_MainMenu", this) as RadMenu;
      // The binding source is the service singleton, not the DataContext, so the path is resolved
      // against ToolBarService.Instance.
      mainMenu.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ActiveToolbarSet.MainMenu") { Source = ToolBarService.Instance });

      // Each tray is passed as the result of an as-cast, so a template without that part hands
      // null to the service.
      ToolBarService.Instance.AddToolBarTray(this.Template.FindName("PART_TopTray", this) as TalrovelToolBarTray);
      ToolBarService.Instance.AddToolBarTray(this.Template.FindName("PART_BottomTray", this) as TalrovelToolBarTray);
      ToolBarService.Instance.AddToolBarTray(this.Template.FindName("PART_LeftTray", this) as TalrovelToolBarTray);
      ToolBarService.Instance.AddToolBarTray(this.Template.FindName("PART_RightTray", this) as TalrovelToolBarTray);
    }

    private void CreateContextMenu()
    {
      FrameworkElement layoutRoot = this.Template.FindName("layoutRoot", this) as FrameworkElement;
      // The menu comes from a resource found from layoutRoot upward; FindResource throws if
      // neither the element nor its ancestors define it.
      ContextMenu menu = layoutRoot.FindResource("ToolBarContextMenu") as ContextMenu;

      CompositeCollection items = new CompositeCollection();
      // The filtered toolbar list is evaluated anew on every opening, so toolbars that changed
      // perspective availability since the last opening are shown or hidden correctly.
      if (ToolBarService.Instance.ActiveToolbarSet != null)
        items.Add((new CollectionContainer { Collection = ToolBarService.Instance.ActiveToolbarSet.ToolBars.Where(tb => tb.IsAvailableInCurrentPerspective) }));
      items.Add(new Separator());

      // The two action entries are not checkable.
      MenuItem showToolBarEditor = new MenuItem { Header = "Toolbar Editor anzeigen...", IsCheckable = false };
      showToolBarEditor.Click += showToolBarEditor_menuItem_Click;
      items.Add(showToolBarEditor);

      MenuItem showCommandBrowser = new MenuItem { Header = "Befehlsexplorer anzeigen...", IsCheckable = false };
      showCommandBrowser.Click += showCommandBrowser_menuItem_Click;
      items.Add(showCommandBrowser);

      menu.ItemsSource = items;
    }

    protected override void OnContextMenuOpening(ContextMenuEventArgs e)
    {
      // Items are built before the base handler runs, so the menu opens with the current list.
      CreateContextMenu();
      base.OnContextMenuOpening(e);
    }

    private void showCommandBrowser_menuItem_Click(object sender, RoutedEventArgs e)
    {
      ToolBarService.Instance.ShowCommandBrowser();
    }

    private void showToolBarEditor_menuItem_Click(object sender, RoutedEventArgs e)
    {
      // The editor is opened with a null argument.
      ToolBarService.Instance.ShowToolBarEditor(null);
    }
  }
}
