/*
 * TalrovelDialog subclass whose constructor just loads its XAML-declared content and does nothing
 * else.
 */
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Nutzungsarten
{
  public partial class NutzungsartNachDinEditorDialog : TalrovelDialog
  {
    public NutzungsartNachDinEditorDialog()
    {
      this.InitializeComponent();
    }
  }
}
