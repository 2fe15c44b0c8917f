/*
 * Code-behind for choosing levels; the view model comes from the DataContext.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Core.CadApi.Ui.ViewModels;

namespace Talrovel.Core.CadApi.Ui.Controls
{
    public partial class LevelsSelectionControl : UserControl
    {
        public LevelsSelectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null when the DataContext is some other type.
        /// </summary>
        public LevelsSelectionViewModel ViewModel
        {
            get { return DataContext as LevelsSelectionViewModel; }
        }

        /// <summary>
        /// A double-click on the list confirms the selection, the same as the view model's OK
        /// command.
        /// </summary>
        private void ListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OkCommand.Execute(null);
        }
    }
}
