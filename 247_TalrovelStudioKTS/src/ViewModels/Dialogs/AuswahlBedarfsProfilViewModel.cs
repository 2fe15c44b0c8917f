/*
 * Dialog view model for picking a Bedarfsprofil from a bound CollectionView; the OK button is
 * enabled only while that view is set and has a current item.
 */
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.Studio.Common;
using Talrovel.Studio.Engine.ViewModels;
using System.Windows;
using System.Windows.Data;
using Telerik.Windows.Data;


namespace Talrovel.Studio.KTS.ViewModels.Dialogs {
    public class AuswahlBedarfsProfilViewModel : DialogViewModel {

        public CollectionView AvailableBedarfsprofile { get; set; }

        protected override bool OkButtonCanExecute() {
            return AvailableBedarfsprofile != null && AvailableBedarfsprofile.CurrentItem != null;
        }
    }
}
