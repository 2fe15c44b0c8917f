/*
 * Code-behind for the recent-project list control; it only runs InitializeComponent to build the
 * layout declared in XAML.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.StartPage.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für RecentProjectListControl.xaml
    /// </summary>
    public partial class RecentProjectListControl : UserControl
    {
        #region constructors

        public RecentProjectListControl()
        {
            InitializeComponent();
        }

        #endregion
    }
}
