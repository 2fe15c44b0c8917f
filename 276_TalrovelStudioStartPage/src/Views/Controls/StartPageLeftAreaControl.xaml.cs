/*
 * Code-behind for the left start page area. Its click handler resets a RadHyperlinkButton's
 * visited state, so the link keeps its unvisited look after being clicked.
 */
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.StartPage.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für StartPageLeftAreaControl.xaml
    /// </summary>
    public partial class StartPageLeftAreaControl : UserControl
    {
        public StartPageLeftAreaControl()
        {
            InitializeComponent();
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is RadHyperlinkButton b) 
                b.IsVisited = false;
        }
    }
}
