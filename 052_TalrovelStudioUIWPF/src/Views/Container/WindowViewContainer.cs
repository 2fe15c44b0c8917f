/*
 * Shows a view in its own window, owned by the window of a given visual. It sits as a strip along
 * the bottom of the work area and is disabled while a command is active. Closing is routed through
 * the container's Closing event. Unless DestroyOnClosing is set, the window is only hidden,
 * although Closed is still raised.
 */
using Talrovel.Common.WPF.Converter;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;

namespace Talrovel.Studio.UI.WPF.Views.Container
{
    public class WindowViewContainer : IViewContainer
    {
        private Window _window;

        public event EventHandler Closed;
        public event CancelEventHandler Closing;

        public IViewContainerFactory Factory { get; private set; }
        public BaseView View { get; private set; }

        public bool DestroyOnClosing { get; set; }

        public string Header
        {
            get { return _window.Title; }
            set { _window.Title = value; }
        }
        public ImageSource Image
        {
            get { return _window.Icon; }
            set { _window.Icon = value; }
        }
        public bool IsActiveContainer => _window.IsActive;
        public bool IsVisible
        {
            get { return _window.IsVisible; }
            set { _window.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public string ToolTip
        {
            get { return _window.ToolTip as string; }
            set { _window.ToolTip = value; }
        }
        public void Activate()
        {
            _window.Activate();
        }
        public void Dispose()
        {
            if (_window != null)
            {
                _window.Closed -= _window_Closed;
                _window.Closing -= _window_Closing;
                BindingOperations.ClearBinding(_window, Window.IsEnabledProperty);
                _window.Close();
                ((ToolViewTabPresenter)Factory).RemoveWindowView(this);
            }
            _window = null;
        }

        public WindowViewContainer(ToolViewTabPresenter factory, Visual owner, BaseView view)
        {
            Factory = factory;
            View = view;

            _window = new Window
            {
                Content = View,
                DataContext = View,
                ShowInTaskbar = false
            };
            // Example with a 1920 by 1040 work area starting at zero: Height 250, Top 1040 - 250 -
            // 40 = 750, Left 40 and Width 1840, leaving 40 pixels on each side.
            _window.Height = 250;
            _window.Top = ((int)SystemParameters.WorkArea.Bottom - _window.Height - 40);
            _window.Left = 40;
            _window.Width = (int)SystemParameters.WorkArea.Width - 80;
            // The owner visual must already be part of a shown window, because its HwndSource
            // handle becomes the owner so that minimizing and restoring follow the parent.
            var hwndSource = PresentationSource.FromVisual(owner) as HwndSource;
            new WindowInteropHelper(_window).Owner = hwndSource.Handle; //damit sich die WindowStates zwischen Child und Parent synchron verhalten.
            _window.Closed += _window_Closed;
            _window.Closing += _window_Closing;

            _window.WindowStyle = View is DocumentView ? WindowStyle.SingleBorderWindow : WindowStyle.ToolWindow;

            var studioCommandContainer = ServiceLocator.Resolve<ICommandInterpreter>();
            // IsEnabled is the inverse of the interpreter's IsCommandActive, so the window takes
            // no input while a command runs.
            _window.SetBinding(Window.IsEnabledProperty, new Binding(nameof(ICommandInterpreter.IsCommandActive)) { Source = studioCommandContainer, Converter = new BooleanInvertConverter() });
        }

        private void _window_Closed(object sender, EventArgs e)
        {
            if (Closed != null)
                Closed(this, e);
        }

        private void _window_Closing(object sender, CancelEventArgs e)
        {
            Window window = sender as Window;
            var slaveCancelArgs = new CancelEventArgs(false);

            if (Closing != null)
                Closing(this, slaveCancelArgs);

            // Without DestroyOnClosing the real close is always canceled. If no handler vetoed,
            // the window is hidden and Closed is raised by hand, so listeners see a close while
            // the window can still be shown again. With DestroyOnClosing the handlers' veto
            // decides, and the window's own Closed event raises Closed later.
            if (!DestroyOnClosing)
            {
                e.Cancel = true;
                if (!slaveCancelArgs.Cancel)
                {
                    window.Hide();
                    _window_Closed(this, EventArgs.Empty);
                }
            }
            else e.Cancel = slaveCancelArgs.Cancel;
        }
    }
}
