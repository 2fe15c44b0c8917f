/*
 * Shows level selection for a Levels collection, a preselected level and the levels already in
 * use, all handed to a new view model set as DataContext.
 */
using System.Linq;
using Talrovel.Core.CadApi.Ui.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.CadApi.Ui.Dialogs
{
   
    /// <summary>
    /// Interaction logic for LevelsSelectionDialog.xaml
    /// </summary>
    public partial class LevelsSelectionDialog : TalrovelDialog
    {
        public LevelsSelectionDialog()
        {
            InitializeComponent();

        }
        public LevelsSelectionDialog(Levels levels, Level selectedLevel, System.Collections.Generic.IEnumerable<Level> usedLevels) :this()
        {
            // ToArray copies the used levels once, so the view model keeps a fixed snapshot; a
            // null sequence throws ArgumentNullException.
            DataContext = new LevelsSelectionViewModel(levels, usedLevels.ToArray(), selectedLevel);
        }

        public LevelsSelectionViewModel ViewModel => (LevelsSelectionViewModel)DataContext;
    }

}
