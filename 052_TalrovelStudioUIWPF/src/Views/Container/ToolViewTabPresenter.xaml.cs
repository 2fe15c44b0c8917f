/*
 * Serves as the view container factory of a workbench tab. ToolTop and ToolBottom views each get a
 * window owned by this control, and all other views become tabs in the inner tab control. The
 * window containers are kept in a list until disposed, so their views can be closed when the control becomes
 * invisible. Views raises PropertyChanged when it changes, and the context menu's arrange item is
 * passed on as ArrangeWindowsClick.
 */
using Talrovel.Studio.UI.WPF.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.UI.WPF.Views.Container
{
    public partial class ToolViewTabPresenter : IViewContainerFactory, INotifyPropertyChanged
    {
        private readonly List<WindowViewContainer> _windowViews = new List<WindowViewContainer>();
        private ToolViewManager _views;

        public event EventHandler ArrangeWindowsClick;
        public event PropertyChangedEventHandler PropertyChanged;

        public ToolViewManager Views
        {
            get
            {
                return _views;
            }
            set
            {
                if (_views == value)
                    return;
                _views = value;
                OnPropertyChanged(nameof(Views));
            }
        }

        public IViewContainer CreateViewContainer(BaseView view)
        {
            // This control is passed both as factory and as owner, so it must already be shown in
            // a window for the owner handle to exist.
            if (view.DockingLocation == ViewDockingLocation.ToolTop || view.DockingLocation == ViewDockingLocation.ToolBottom)
            {
                var window = new WindowViewContainer(this, this, view);
                _windowViews.Add(window);
                return window;
            }
            else return new ToolViewTab(this, tabControl, view);
        }

        public ToolViewTabPresenter()
        {
            InitializeComponent();
            IsVisibleChanged += ToolViewTabPresenter_IsVisibleChanged;
        }

        internal void RemoveWindowView(WindowViewContainer window)
        {
            _windowViews.Remove(window);
        }

        private void ArrangeWindowsMenu_Click(object sender, RoutedEventArgs e)
        {
            // The sender passed on is the menu item, not this control.
            if (ArrangeWindowsClick != null)
                ArrangeWindowsClick(sender, EventArgs.Empty);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private void ToolViewTabPresenter_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs only on the change to hidden, and every window container created here is closed
            // through its view.
            if (!IsVisible)
            {
                //Damit Ansichten bei geschlossener Workbench automatisch geschlossen werden und damit die
                //Ansichten im Window auch neu eingerückt werden.
                foreach (var view in _windowViews.ToArray())
                    view.View.Close();
            }
        }
    }
}
