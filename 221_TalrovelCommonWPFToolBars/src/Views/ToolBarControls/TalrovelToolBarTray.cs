/*
 * A toolbar tray of the window, registered with the ToolBarService under its ID. Each toolbar of
 * the active set whose TrayID names this tray is shown here as a toolbar of its items.
 */
using System.Collections.Generic;
using System.Windows;
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;
using Telerik.Windows.Controls;

namespace Talrovel.Common.WPF.ToolBars.Views.ToolBarControls
{
    public class TalrovelToolBarTray : RadToolBarTray
    {
        public static readonly DependencyProperty IDProperty = DependencyProperty.Register(
            nameof(ID), typeof(string), typeof(TalrovelToolBarTray), new PropertyMetadata(null));

        private readonly Dictionary<TalrovelToolBar, RadToolBar> _toolBars = new Dictionary<TalrovelToolBar, RadToolBar>();

        public string ID
        {
            get => (string)GetValue(IDProperty);
            set => SetValue(IDProperty, value);
        }

        public void AddToolBar(TalrovelToolBar toolBar)
        {
            if (_toolBars.ContainsKey(toolBar))
            {
                return;
            }
            var radToolBar = new RadToolBar { Header = toolBar.DisplayName, ItemsSource = toolBar, DataContext = toolBar };
            _toolBars.Add(toolBar, radToolBar);
            Items.Add(radToolBar);
        }

        public void RemoveToolBar(TalrovelToolBar toolBar)
        {
            if (_toolBars.TryGetValue(toolBar, out var radToolBar))
            {
                Items.Remove(radToolBar);
                _toolBars.Remove(toolBar);
            }
        }
    }
}
