using Talrovel.Core.Hydraulic.UI.Common.Views.FließwegTabelle;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.FließwegTabelle
{
    /// <summary>
    /// The wastewater flow-path table that AbwasserUI maps to the flow-path collection (in no part, written as heating's
    /// HeizungsFließwegTabelleControl): one row per flow path.
    /// </summary>
    public partial class AbwasserFließwegTabelleControl : FließwegTabelleTemplateBasisControl
    {
        protected override RadGridView GetGridViewControl()
        {
            return AbwasserFließwegGrid;
        }

        public AbwasserFließwegTabelleControl()
        {
            InitializeComponent();
        }
    }
}
