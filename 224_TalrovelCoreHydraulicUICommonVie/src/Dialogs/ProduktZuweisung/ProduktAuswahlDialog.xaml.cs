using System.Windows;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.ProduktZuweisung
{
  /// <summary>
  /// Lists the products offered for a component; OK (or a double click) confirms the selected one.
  /// </summary>
  public partial class ProduktAuswahlDialog : Window
  {
    public ProduktAuswahlDialog()
    {
      InitializeComponent();
    }

    private void OkButton_Click(object sender, RoutedEventArgs e)
    {
      if (ProdukteListBox.SelectedItem != null)
      {
        DialogResult = true;
      }
    }
  }
}
