/*
 * Code-behind for the project management control; it only runs InitializeComponent to build the
 * layout declared in XAML.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.StartPage.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für ProjektVerwaltungsControl.xaml
    /// </summary>
    public partial class ProjektVerwaltungsControl : UserControl
    {
        #region constructor

        public ProjektVerwaltungsControl()
        {
            InitializeComponent();
        }

        #endregion
    }
}
