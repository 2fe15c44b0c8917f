/*
 * Holds one view in a RadTabItem of a given tab control. The tab header is a 16-pixel image beside
 * a label, and Header and Image write into these. The tab enters the control only when IsVisible
 * is set to true and leaves it when IsVisible is set to false. Activate selects the tab, and
 * Dispose removes it and lets go of the view.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;
using TelerikControls = Telerik.Windows.Controls;
using Label = System.Windows.Controls.Label;

namespace Talrovel.Studio.UI.WPF.Views.Container
{
    public class ToolViewTab : IViewContainer
    {
        private readonly RadTabControl _parentTabControl;
        private readonly ToolViewTabPresenter _factory;
        private readonly Image _image = new Image { Width = 16, Height = 16 };
        private readonly Label _label = new Label();

        public event EventHandler Closed;
        public event CancelEventHandler Closing;

        public ToolViewTab(ToolViewTabPresenter factory, RadTabControl parentTabControl, BaseView view)
        {
            _factory = factory;
            _parentTabControl = parentTabControl;

            var stackPanel = new StackPanel { Orientation = Orientation.Horizontal };
            stackPanel.Children.Add(_image);
            stackPanel.Children.Add(_label);

            // The tab isn't added to the parent control here, so a new container stays out of view
            // until IsVisible is set to true.
            TabItem = new RadTabItem
            {
                Content = view,
                DataContext = view,
                Header = stackPanel
            };
        }

        public bool DestroyOnClosing { get; set; }
        public IViewContainerFactory Factory => _factory;
        public string Header
        {
            get { return _label.Content as string; }
            set { _label.Content = value; }
        }
        public ImageSource Image
        {
            get { return _image.Source; }
            set { _image.Source = value; }
        }
        public bool IsActiveContainer
        {
            get { return _parentTabControl.SelectedItem == TabItem; }
        }

        public RadTabItem TabItem { get; private set; }

        public string ToolTip
        {
            get { return TabItem.ToolTip as string; }
            set { TabItem.ToolTip = value; }
        }

        public bool IsVisible
        {
            // This is WPF's IsVisible, which is also false while the whole tab control is hidden.
            // The Contains check below keeps the tab from being added twice in that case.
            get { return TabItem.IsVisible; }
            set
            {
                if (value && TabItem.IsVisible)
                    return;

                if (!value)
                {
                    TabItem.Visibility = System.Windows.Visibility.Collapsed;
                    _parentTabControl.Items.Remove(TabItem);
                }
                else
                {
                    TabItem.Visibility = System.Windows.Visibility.Visible;
                    if (!_parentTabControl.Items.Contains(TabItem))
                        _parentTabControl.Items.Add(TabItem);
                }
            }
        }

        public void Activate()
        {
            _parentTabControl.SelectedItem = TabItem;
        }
        public void Dispose()
        {
            // Hiding removes the tab from the control before its content is cleared. TabItem is
            // null afterwards, so the container can't be used again.
            IsVisible = false;
            TabItem.Content = null;
            TabItem.DataContext = null;
            TabItem = null;
        }
    }
}
