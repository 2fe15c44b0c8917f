using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.Controls
{
    /// <summary>
    /// The drinking-water report's options editor (the print service maps its view model onto it).
    /// </summary>
    public partial class TrinkwasserReportOptionenEditorControl : UserControl
    {
        public TrinkwasserReportOptionenEditorControl()
        {
            InitializeComponent();
        }
    }
}
