/*
 * Permits renaming only a non-null Nutzungseinheit view model whose NutzungseinheitId is neither
 * null nor empty; the null-conditional makes a null argument return false instead of throwing.
 */
using Talrovel.Common.UiServices.ViewModels.Repository;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Nutzungseinheiten
{
    public class CanRenameNutzungseinheitFilter : ICanRenameFilter<NutzungseinheitViewModel>
    {
        public bool CanRename(NutzungseinheitViewModel nutzungseinheitViewModel)
        {
            if (string.IsNullOrEmpty(nutzungseinheitViewModel?.NutzungseinheitId))
            {
                return false;
            }
            return true;
        }
    }
}
