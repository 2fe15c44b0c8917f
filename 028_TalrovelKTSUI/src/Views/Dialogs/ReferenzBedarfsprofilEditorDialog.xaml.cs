/*
 * Dialog that edits a profile scaled from a reference building type: building type, name, reference quantity,
 * specific demand and description.
 */
using System.Linq;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.KTS.UI.Views.Dialogs
{
    internal partial class ReferenzBedarfsprofilEditorDialog : TalrovelDialog
    {
        public ReferenzBedarfsprofilEditorDialog(ReferenzprofilEditorViewModel viewModel)
        {
            InitializeComponent();
            // A new profile from the page opens with its building type selected, which sets its defaults.
            if (viewModel.NormiertesBedarfsprofil != null)
            {
                viewModel.SelectedGebäudeTyp = viewModel.AvailableGebäudeTypen.First(g => g.Name == viewModel.NormiertesBedarfsprofil.GebäudeTyp);
            }

            DataContext = viewModel;
        }

        public bool? Edit(ReferenzBedarfsprofil bedarfsprofil)
        {
            ((ReferenzprofilEditorViewModel)DataContext).Load(bedarfsprofil);
            return ShowDialog();
        }
    }
}
