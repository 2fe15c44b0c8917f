/*
 * Wraps one view in a Telerik pane in the main window. Document views go into the document area as
 * a RadDocumentPane, and tool views become a RadPane in the group chosen by their DockingLocation.
 * Each container subscribes to the shared dock manager's PreviewClose and Close events and picks
 * out its own pane, turning them into its Closing and Closed events, with cancellation passed
 * back. Dispose detaches from the dock manager, disposes the view and drops the pane.
 */
using Talrovel.Studio.UI.WPF.Settings;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;
using DockPosition = Telerik.Windows.Controls.Docking.DockPosition;

namespace Talrovel.Studio.UI.WPF.Views.Container
{
    public class TelerikPaneContainer : IViewContainer
    {
        /// <summary>
        /// The one pane this container owns; it is null after Dispose.
        /// </summary>
        private RadPane _pane;

        public IViewContainerFactory Factory { get; }
        /// <summary>
        /// The getter reads Title, and Header is set to the same text as well; setting an unchanged
        /// text touches neither.
        /// </summary>
        public string Header
        {
            get { return _pane.Title as string; }
            set
            {
                if (_pane.Title as string != value)
                {
                    _pane.Title = value;
                    _pane.Header = value;
                }
            }
        }

        public bool IsActiveContainer
        {
            // A pane without a group yields false.
            get { return _pane.PaneGroup?.SelectedItem == _pane; }
        }

        public bool IsVisible
        {
            get { return !_pane.IsHidden; }
            set
            {
                // Document panes can be shown through this setter but never hidden: setting false
                // on them just returns.
                if (_pane is RadDocumentPane)
                {
                    if (value)
                        _pane.IsHidden = false;
                    return;
                }

                if (_pane == null || value == !_pane.IsHidden)
                    return;

                _pane.IsHidden = !value;
            }
        }

        public string ToolTip
        {
            get { return _pane.ToolTip as string; }
            set
            {
                if (ToolTip == value)
                    return;

                _pane.ToolTip = value;
            }
        }

        public event EventHandler Closed;
        public event CancelEventHandler Closing;

        public void Activate()
        {
            _pane.CanUserPin = false;

            if (_pane.IsHidden)
                _pane.IsHidden = false;

            // An unpinned pane is in auto-hide. Setting IsActive to false before true makes
            // activation take effect even when the pane was already marked active.
            if (!_pane.IsPinned)
            {
                _pane.IsActive = false;
                _pane.IsActive = true; //invoke not needed
                return;
            }

            // A pinned pane is brought forward by selecting it in its group and focusing the
            // group. A pane with no group ends in InvalidOperationException.
            RadPaneGroup paneGroup = _pane.PaneGroup;
            if (paneGroup != null)
            {
                paneGroup.SelectedItem = _pane;
                paneGroup.Focus();

                //Für undockte Elemente muss die Pane aktiv geschaltet werden
                if (_pane is RadDocumentPane)
                    _pane.IsActive = true;
            }
            else throw new InvalidOperationException("Unerwarteter Fehler im ToolView-System. Vermutlich läßt sich das Problem durch einen Neustart der Applikation mit gedrückter 'Strg'-Taste beheben.");
        }

        /// <summary>
        /// Tool panes are taken out of their group, while document panes stay in it and are only
        /// hidden. The view is disposed unless it reports a running reset. Setting _pane to null
        /// makes a second Dispose do nothing.
        /// </summary>
        public void Dispose()
        {
            if (_pane != null)
            {
                if(_pane.PaneGroup != null && !(_pane is RadDocumentPane))
                    _pane.PaneGroup.RemovePane(_pane);

                MainWindow.Instance.DockManager.Close -= DockManager_Close;

                var view = _pane.Content as BaseView;
                if(view != null && !view.IsResetProcessRunning)
                    view.Dispose();

                _pane.Content = null;
                _pane.DataContext = null;
                _pane.IsHidden = true;
                _pane = null;

                MainWindow.Instance.DockManager.Close -= DockManager_Close;
                MainWindow.Instance.DockManager.PreviewClose -= DockManager_PreviewClose;

                GC.Collect();
            }
        }

        /// <summary>
        /// Document panes go to the main document area and are activated at once, which needs _pane
        /// to be assigned before Activate runs. Tool panes can't dock in the document host and get
        /// a 300 by 300 auto-hide size.
        /// </summary>
        public TelerikPaneContainer(TelerikPaneContainerFactory factory, BaseView view)
        {
            Factory = factory;

            if (view is DocumentView)
            {
                _pane = new RadDocumentPane
                {
                    Content = view,
                    DataContext = view,
                    CanFloat = UIConfigurationSection.DefaultSection.AllowDocumentFloating
                };
                MainWindow.Instance.MainPane.AddItem(_pane, DockPosition.Left);
                Activate();
            }
            else
            {
                var pane = new RadPane
                {
                    Content = view,
                    DataContext = view,
                    CanDockInDocumentHost = false,
                    CanFloat = UIConfigurationSection.DefaultSection.AllowToolViewsFloating,
                    AutoHideHeight = 300,
                    AutoHideWidth = 300
                };

                // Several locations share one group: the three bottom locations all go to
                // BottomPane and the three top locations to TopPane. Floating panes are added to
                // TopPane first and then made floating. Any other value throws, and no pane is
                // stored.
                switch (view.DockingLocation)
                {
                    case ViewDockingLocation.ToolRight:
                        MainWindow.Instance.RightPane.AddItem(pane, DockPosition.Left);
                        break;

                    case ViewDockingLocation.ToolRightTop:
                        MainWindow.Instance.RightTopPane.AddItem(pane, DockPosition.Left);
                        break;

                    case ViewDockingLocation.ToolRightBottom:
                        MainWindow.Instance.RightBottomPane.AddItem(pane, DockPosition.Left);
                        break;

                    case ViewDockingLocation.ToolLeft:
                        MainWindow.Instance.LeftPane.AddItem(pane, DockPosition.Left);
                        break;

                    case ViewDockingLocation.ToolLeftTop:
                        MainWindow.Instance.LeftTopPane.AddItem(pane, DockPosition.Left);
                        break;

                    case ViewDockingLocation.ToolLeftBottom:
                        MainWindow.Instance.LeftBottomPane.AddItem(pane, DockPosition.Left);
                        break;

                    case ViewDockingLocation.ToolBottom:
                        MainWindow.Instance.BottomPane.AddItem(pane, DockPosition.Left);
                        break;

                    case ViewDockingLocation.ToolBottomRight:
                        MainWindow.Instance.BottomPane.AddItem(pane, DockPosition.Left);
                        break;

                    case ViewDockingLocation.ToolBottomLeft:
                        MainWindow.Instance.BottomPane.AddItem(pane, DockPosition.Left);
                        break;

                    case ViewDockingLocation.ToolTop:
                        MainWindow.Instance.TopPane.AddItem(pane, DockPosition.Left);
                        break;

                    case ViewDockingLocation.ToolTopLeft:
                        MainWindow.Instance.TopPane.AddItem(pane, DockPosition.Left);
                        break;

                    case ViewDockingLocation.ToolTopRight:
                        MainWindow.Instance.TopPane.AddItem(pane, DockPosition.Left);
                        break;

                    case ViewDockingLocation.Floating:
                        MainWindow.Instance.TopPane.AddItem(pane, DockPosition.Left);
                        pane.MakeFloatingDockable();
                        break;

                    default:
                        throw new InvalidOperationException("Unbekannte ViewBehavior im TelerikPaneContainer!");
                }

                pane.CanUserPin = false; //für alle false machen.
                _pane = pane;
            }

            // Binds the pane's serialization tag both ways to the view's ViewName through the
            // DataContext, so a saved docking layout can match panes to views by name.
            _pane.SetBinding(RadDocking.SerializationTagProperty, new Binding("ViewName") { Mode = BindingMode.TwoWay });

            // The dock manager is shared by all containers, so every container sees every close
            // and the handlers filter for their own pane.
            MainWindow.Instance.DockManager.Close += DockManager_Close;
            MainWindow.Instance.DockManager.PreviewClose += DockManager_PreviewClose;
        }

        private void DockManager_Close(object sender, StateChangeEventArgs e)
        {
            if (e.Panes.Any(p => p == _pane))
            {
                if (Closed != null)
                    Closed(this, EventArgs.Empty);
            }
        }

        private void DockManager_PreviewClose(object sender, StateChangeEventArgs e)
        {
            // Closing handlers cancel by setting Cancel on a fresh CancelEventArgs, and copying
            // that into Handled keeps the dock manager from closing. For a close that doesn't
            // involve this pane, Handled is left as it is.
            var slaveCancelArgs = new CancelEventArgs();
            if (e.Panes.Any(p => p == _pane))
            {
                if (Closing != null)
                    Closing(this, slaveCancelArgs);

                if (slaveCancelArgs.Cancel)
                    e.Handled = true;
            }
        }
    }
}
