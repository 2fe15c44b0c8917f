namespace Talrovel.Common.WPF.Dialogs
{
  /// <summary>
  /// Die Eingabebox (Bild, Überschrift, Textfeld, OK/Abbrechen) zu einem InputBoxViewModel als DataContext.
  /// </summary>
  public partial class InputBoxDialog
  {
    public InputBoxDialog()
    {
      InitializeComponent();
      Loaded += (sender, e) =>
      {
        InputTextBox.Focus();
        InputTextBox.SelectAll();
      };
    }
  }
}
