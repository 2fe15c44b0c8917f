/*
 * Editor view model that exposes the inherited _Bedarfsprofil field typed as
 * BedarfsprofilZusätzlicheEntnahmen, alongside settable add and delete command properties and the
 * currently selected ZusätzlicheEntnahme; its OK button check returns true.
 */
using System.Windows.Input;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.Studio.Engine.ViewModels;
using System.Windows;

namespace Talrovel.Studio.KTS.ViewModels.Bedarfsprofile
{
    public class TabellarischerBedarfsprofilEditorViewModel : BedarfsprofilEditorViewModel
    {
        #region Properties

        public BedarfsprofilZusätzlicheEntnahmen Bedarfsprofil
        {
            get
            {
                // The direct cast throws InvalidCastException if the base field holds another
                // profile type; a null field yields null.
                return (BedarfsprofilZusätzlicheEntnahmen)_Bedarfsprofil;
            }
            set
            {
                _Bedarfsprofil = value as BedarfsprofilZusätzlicheEntnahmen;
            }
        }

        public ICommand AddEntnahmeCommand { get; set; }
        public ICommand DeleteEntnahmeCommand { get; set; }
        public ZusätzlicheEntnahme SelectedEntnahme { get; set; }

        #endregion

        #region Methods

        private void AddEntnahme()
        {

        }
        private void DeleteEntnahme()
        {

        }

        /// <summary>
        /// Overrides the base check so the OK button is enabled whatever the profile holds.
        /// </summary>
        protected override bool OkButtonCanExecute()
        {
            return true;
        }

        private bool ei()
        {
            return true;
        }

        #endregion
    }
}
