/*
 * The one toolbar service of the application. It holds the toolbar controls registered by id,
 * the toolbar trays of the window, the perspectives and the active toolbar set, whose toolbars it
 * places in the trays. The editor and command browser windows come from factories, which a host
 * may set to its own windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.WPF.ToolBars.Model;
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;
using Talrovel.Common.WPF.ToolBars.Views.Dialogs;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;

namespace Talrovel.Common.WPF.ToolBars.Services
{
    public partial class ToolBarService : IToolBarService
    {
        private string _perspective;
        private ToolbarSet _activeToolbarSet;

        private ToolBarService()
        {
        }

        public static ToolBarService Instance { get; } = new ToolBarService();

        public event EventHandler PerspectiveChanged;

        public event EventHandler ActiveToolbarSetChanged;

        /// <summary>
        /// Raised with the type and the new object each time a control frame creates its control.
        /// </summary>
        public event Action<Type, object> ControlCreated;

        /// <summary>
        /// The toolbar sets known to the service; a set is added when it is first activated.
        /// </summary>
        public List<ToolbarSet> ToolbarSets { get; } = new List<ToolbarSet>();

        public Dictionary<string, ToolBarControl> ToolBarControls { get; } = new Dictionary<string, ToolBarControl>();

        public Dictionary<string, TalrovelToolBarTray> ToolBarTrays { get; } = new Dictionary<string, TalrovelToolBarTray>();

        /// <summary>
        /// The ids of the perspectives by their display names.
        /// </summary>
        public Dictionary<string, string> Perspectives { get; } = new Dictionary<string, string>();

        public Func<Type, object> ControlFactory { get; set; } = Activator.CreateInstance;

        public Func<ICommandBrowserWindow> CommandBrowserWindowFactory { get; set; } = () => new CommandBrowserWindow();

        public Func<IToolbarEditorDialog> ToolbarEditorDialogFactory { get; set; } = () => new ToolBarEditorDialog();

        public Func<IToolBarSetEditorDialog> ToolBarSetEditorDialogFactory { get; set; }

        public string Perspective
        {
            get => _perspective;
            set
            {
                if (_perspective == value)
                {
                    return;
                }
                _perspective = value;
                PerspectiveChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Setting another set takes the toolbars of the old one out of the trays and places those of the new one.
        /// </summary>
        public ToolbarSet ActiveToolbarSet
        {
            get => _activeToolbarSet;
            set
            {
                if (_activeToolbarSet == value)
                {
                    return;
                }
                _activeToolbarSet?.Deactivated();
                _activeToolbarSet = value;
                if (value != null && !ToolbarSets.Contains(value))
                {
                    ToolbarSets.Add(value);
                }
                _activeToolbarSet?.Activated();
                ActiveToolbarSetChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void AddPerspective(string perspektiveId, string displayname)
        {
            Perspectives[displayname] = perspektiveId;
        }

        public void RemovePerspective(string perspectiveId)
        {
            foreach (var displayName in Perspectives.Where(p => p.Value == perspectiveId).Select(p => p.Key).ToArray())
            {
                Perspectives.Remove(displayName);
            }
        }

        /// <summary>
        /// Registers a tray under its id; the toolbars of the active set that belong there are placed in it.
        /// </summary>
        public void AddToolBarTray(TalrovelToolBarTray tray)
        {
            if (tray == null)
            {
                return;
            }
            ToolBarTrays[tray.ID] = tray;
            foreach (var toolBar in _activeToolbarSet?.ToolBars.Where(t => t.TrayID == tray.ID) ?? Enumerable.Empty<TalrovelToolBar>())
            {
                tray.AddToolBar(toolBar);
            }
        }

        public void OnControlCreated(Type type, object control)
        {
            ControlCreated?.Invoke(type, control);
        }

        public ICommandBrowserWindow ErzeugeCommandBrowserFenster(Window owner)
        {
            var commandBrowser = CommandBrowserWindowFactory?.Invoke();
            if (commandBrowser is Window window && owner != null)
            {
                window.Owner = owner;
            }
            return commandBrowser;
        }

        public void ShowCommandBrowser()
        {
            ErzeugeCommandBrowserFenster(null)?.Show();
        }

        public void ShowToolBarEditor(ToolbarItemCollection panel = null)
        {
            var editor = ToolbarEditorDialogFactory?.Invoke();
            if (panel == null)
            {
                editor?.Show();
            }
            else
            {
                editor?.Show(panel);
            }
        }

        public void ShowToolbarSetEditor()
        {
            ToolBarSetEditorDialogFactory?.Invoke()?.Show();
        }

        /// <summary>
        /// Builds the menu items of the main menu entries with the given ids, their commands aimed at commandTarget.
        /// </summary>
        public IEnumerable<MenuItem> GetMenuItems(IInputElement commandTarget, params string[] menuIds)
        {
            if (_activeToolbarSet == null)
            {
                return Enumerable.Empty<MenuItem>();
            }
            return _activeToolbarSet.MainMenu.OfType<ToolbarItemCollection>()
                                    .Where(menu => menuIds.Contains(menu.ID))
                                    .Select(menu => CreateMenuItem(menu, commandTarget))
                                    .ToArray();
        }

        private static MenuItem CreateMenuItem(ToolbarItemCollection menu, IInputElement commandTarget)
        {
            var menuItem = new MenuItem { Header = menu.DisplayName };
            foreach (var item in menu)
            {
                switch (item)
                {
                    case ToolbarItemCollection subMenu:
                        menuItem.Items.Add(CreateMenuItem(subMenu, commandTarget));
                        break;
                    case ToolBarSeparator _:
                        menuItem.Items.Add(new Separator());
                        break;
                    case ToolBarPlaceHolder placeHolder:
                        var control = placeHolder.RelatedControl;
                        var button = control as ToolBarButton;
                        menuItem.Items.Add(new MenuItem
                        {
                            Header = control.DisplayName,
                            ToolTip = control.ExtendedToolTip,
                            Icon = control.Image,
                            Command = button?.Command,
                            CommandParameter = button?.CommandParameter,
                            CommandTarget = button?.CommandTarget ?? commandTarget
                        });
                        break;
                }
            }
            return menuItem;
        }
    }
}
