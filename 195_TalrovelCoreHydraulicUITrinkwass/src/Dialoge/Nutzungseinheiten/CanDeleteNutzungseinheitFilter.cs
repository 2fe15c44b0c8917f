/*
 * Allows deleting a Nutzungseinheit only when the view model is non-null and has a non-empty
 * NutzungseinheitId; a null argument or a null or empty identifier both yield false.
 */
using Talrovel.Common.UiServices.ViewModels.Repository;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Nutzungseinheiten
{
    public class CanDeleteNutzungseinheitFilter : ICanDeleteFilter<NutzungseinheitViewModel>
    {
        public bool CanDelete(NutzungseinheitViewModel nutzungseinheitViewModel)
        {
            if (string.IsNullOrEmpty(nutzungseinheitViewModel?.NutzungseinheitId))
            {
                return false;
            }

            return true;
        }
    }
}
