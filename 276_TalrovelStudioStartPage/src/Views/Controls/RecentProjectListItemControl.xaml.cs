/*
 * Code-behind for a single recent-project entry; it only runs InitializeComponent to build the
 * layout declared in XAML.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.StartPage.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für RecentProjectListItemControl.xaml
    /// </summary>
    public partial class RecentProjectListItemControl : UserControl
    {
        #region constructors

        public RecentProjectListItemControl()
        {
            InitializeComponent();
        }

        #endregion
    }
}
