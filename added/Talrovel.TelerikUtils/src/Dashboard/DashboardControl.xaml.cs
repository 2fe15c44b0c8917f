using System.Collections.Generic;
using System.Windows.Controls;

namespace Talrovel.TelerikUtils.Dashboard
{
    /// <summary>
    /// A dashboard: the tiles (DashboardButton) of a simulation, side by side.
    /// </summary>
    public partial class DashboardControl : UserControl
    {
        public DashboardControl()
        {
            InitializeComponent();
        }

        public IEnumerable<DashboardButton> DashboardButtons
        {
            get => (IEnumerable<DashboardButton>)Items.ItemsSource;
            set => Items.ItemsSource = value;
        }
    }
}
