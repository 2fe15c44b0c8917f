/*
 * Drinking-water flow-path results grid whose shared behaviour lives in the base control; this
 * class only names the grid that base logic works on.
 */
using System.Windows;
using Telerik.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Common.Views.FließwegTabelle;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.FließwegTabelle
{
    public partial class TrinkwasserFließwegTabelleControl : FließwegTabelleTemplateBasisControl
    {
        protected override RadGridView GetGridViewControl()
        {
            return TrinkwasserFließwegGrid;
        }

        public TrinkwasserFließwegTabelleControl()
        {
            InitializeComponent();
        }
    }
}
