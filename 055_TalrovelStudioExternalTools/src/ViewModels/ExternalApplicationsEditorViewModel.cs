/*
 * Dialog view model holding an observable, ordered list of external applications, the current
 * selection (both as an object and as an index), and commands for adding, removing, reordering and
 * choosing applications and their initial directory. Each Can method here returns true
 * unconditionally.
 */
using System.Collections.ObjectModel;

using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Studio.ExternalTools.Model;

using Talrovel.Ui.Wpf.Commands;


namespace Talrovel.Studio.ExternalTools.ViewModels
{
    public class ExternalApplicationsEditorViewModel : DialogViewModel
    {
        #region Commands

        public DelegateCommand AddApplicationCommand { get; set; }

        public DelegateCommand RemoveApplicationCommand { get; set; }

        public DelegateCommand MoveItemUpCommand { get; set; }

        public DelegateCommand MoveItemDownCommand { get; set; }

        public DelegateCommand SelectApplicationCommand { get; set; }

        public DelegateCommand SetInitialDirectoryCommand { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// The private setter lets bindings watch the collection's additions and removals but not
        /// swap in a different collection.
        /// </summary>
        public ObservableCollection<ExternalApplication> ExternalApplications { get; private set; }
        public ExternalApplication SelectedApplication { get; set; }

        /// <summary>
        /// SelectedApplication and this index are separate auto-properties: setting one does not
        /// update the other, and neither raises change notification here.
        /// </summary>
        public int SelectedApplicationIndex { get; set; }

        #endregion

        #region Private commands implementation

        private void AddApplication()
        {
        }

        private void RemoveApplication()
        {
        }

        /// <summary>
        /// Returns true in every state, including when nothing is selected.
        /// </summary>
        private bool CanRemoveApplication()
        {
            return true;
        }

        private void MoveItemUp()
        {
        }

        private bool CanMoveItemUp()
        {
            return true;
        }

        private void MoveItemDown()
        {
        }

        private bool CanMoveItemDown()
        {
            return true;
        }


        private bool CanOpen()
        {
            return true;
        }

        /// <summary>
        /// Unlike the void command bodies, Open returns a bool, and it always reports true.
        /// </summary>
        private bool Open()
        {
            return true;
        }

        private void SetInitialDirectory()
        {
        }

        private bool CanSetInitialDirectory()
        {
            return true;
        }

        private void Initialize()
        {
        }

        #endregion
    }
}
