/*
 * Code-behind for a XAML control that reuses TeilstreckenTabelleTemplateBasisControl and gives it
 * the RadGridView named TrinkwasserZirkulationsKreisTeilstreckenGrid from its markup, via the
 * GetGridViewControl override.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.WPF;
using Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenTabelle;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.TeilstreckenTabelle
{
  /// <summary>
  /// Interaction logic for ZirkulationsKreisTeilstreckenGridControl.xaml
  /// </summary>
  public partial class ZirkulationsKreisTeilstreckenGridControl : TeilstreckenTabelleTemplateBasisControl
  {
    /// <summary>
    /// The returned field is assigned by InitializeComponent, so it is null if this is called
    /// before the constructor has run that method.
    /// </summary>
    protected override RadGridView GetGridViewControl()
    {
      return TrinkwasserZirkulationsKreisTeilstreckenGrid;
    }

    public ZirkulationsKreisTeilstreckenGridControl()
    {
      InitializeComponent();
    }
  }
}
