/*
 * Dialog view model carrying an arbitrary model object that is hidden from property browsers.
 */
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Common.ViewModels;

public class ViewModelWithModel : TalrovelDialogViewModel
{
  [System.ComponentModel.Browsable(false)]
  public virtual object Model { get; set; }
}
