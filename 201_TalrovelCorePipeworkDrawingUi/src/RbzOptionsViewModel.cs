/*
 * Base for option pages; Ok sets DialogResult to true.
 */
using Talrovel.Ui.Wpf.ViewModels;


namespace Talrovel.Core.Pipework.Drawing.Ui;

public abstract class RbzOptionsViewModel : TalrovelDialogViewModel
{
    public virtual void Ok()
    {
        DialogResult = true;
    }
}
