/*
 * Code-behind for the top area; it only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.StartPage.ViewModels;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.StartPage.Views.Controls;

public partial class StartPageTopAreaControl : UserControl
{
    public StartPageTopAreaControl()
    {
        InitializeComponent();
    }
}
