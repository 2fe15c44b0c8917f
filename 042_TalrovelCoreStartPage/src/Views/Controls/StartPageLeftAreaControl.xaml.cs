/*
 * Code-behind for the left area that resets a clicked Telerik hyperlink button to unvisited.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Talrovel.Core.StartPage.Views.Controls;

public partial class StartPageLeftAreaControl : UserControl
{
    public StartPageLeftAreaControl()
    {
        InitializeComponent();
    }

    private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
    {
        if (sender is RadHyperlinkButton hyperlinkButton)
        {
            // Keeps the link in its unvisited look after every click.
            hyperlinkButton.IsVisited = false;
        }
    }
}
