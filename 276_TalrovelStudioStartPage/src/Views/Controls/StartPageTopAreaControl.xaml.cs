/*
 * Code-behind for the top start page area; it only runs InitializeComponent to build the layout
 * declared in XAML.
 */
using System.Windows.Controls;
using Talrovel.Studio.StartPage.ViewModels;

namespace Talrovel.Studio.StartPage.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für StartPageTopAreaControl.xaml
    /// </summary>
    public partial class StartPageTopAreaControl : UserControl
    {
        #region constructors

        public StartPageTopAreaControl()
        {
            InitializeComponent();
        }

        #endregion
    }
}
