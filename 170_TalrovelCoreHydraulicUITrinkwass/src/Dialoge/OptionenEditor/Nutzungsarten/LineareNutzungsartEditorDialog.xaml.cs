/*
 * Dialog deriving from TalrovelDialog instead of a plain user control; its code only loads the
 * XAML markup at construction.
 */
using System.Windows.Controls;

using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Nutzungsarten
{
  /// <summary>
  /// Interaction logic for LineareNutzungsartEditorDialog.xaml
  /// </summary>
  public partial class LineareNutzungsartEditorDialog : TalrovelDialog
  {
    #region Constructors

    public LineareNutzungsartEditorDialog()
    {
      this.InitializeComponent();
    }

    #endregion Constructors
  }
}
