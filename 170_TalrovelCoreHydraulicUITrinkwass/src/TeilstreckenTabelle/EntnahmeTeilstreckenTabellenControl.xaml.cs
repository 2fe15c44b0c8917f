/*
 * Code-behind for a Telerik grid table control: it loads its XAML and gives the template base
 * class the grid named TrinkwasserEntnahmeTeilstreckenGrid through an override.
 */
using Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenTabelle;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.TeilstreckenTabelle;

public partial class EntnahmeTeilstreckenTabellenControl : TeilstreckenTabelleTemplateBasisControl
{
    protected override RadGridView GetGridViewControl()
    {
        return this.TrinkwasserEntnahmeTeilstreckenGrid;
    }

    public EntnahmeTeilstreckenTabellenControl()
        : base()
    {
        this.InitializeComponent();
    }
}
