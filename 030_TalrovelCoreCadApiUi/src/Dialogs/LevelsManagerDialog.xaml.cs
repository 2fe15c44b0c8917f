/*
 * Shows the level manager for a given Levels collection: the constructor wraps it in a new view
 * model set as DataContext and preselects the first level in the list, or none when the list is
 * empty.
 */
using System.Linq;
using Talrovel.Core.CadApi.Ui.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.CadApi.Ui.Dialogs
{
   
    /// <summary>
    /// Interaction logic for LevelsManagerDialog.xaml
    /// </summary>
    public partial class LevelsManagerDialog : TalrovelDialog
    {
        public LevelsManagerDialog()
        {
            InitializeComponent();
        }


        public LevelsManagerDialog(Levels levels):this()
        {
            LevelsManagerViewModel viewModel = new LevelsManagerViewModel() { AvailableLevels = levels };
            this.DataContext = viewModel;
            viewModel.SelectedLevel = viewModel.AvailableLevels.LevelsList.FirstOrDefault();
        }

        public LevelsManagerViewModel ViewModel => (LevelsManagerViewModel)DataContext;
    }

}
