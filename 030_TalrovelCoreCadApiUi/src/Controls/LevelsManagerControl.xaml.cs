/*
 * Code-behind for the level manager: pressing Return in the height box runs the view model's
 * create-level command.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Core.CadApi.Ui.ViewModels;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.CadApi.Ui.Controls
{
    public partial class LevelsManagerControl : UserControl
    {
        public LevelsManagerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The casts require a LevelsManagerViewModel as DataContext and a TextBox as sender. After
        /// the command runs, the caret moves to the end of the text, and Handled stops any further
        /// handling of the key.
        /// </summary>
        private void HeightTextBlock_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                ((DelegateCommand)((LevelsManagerViewModel)DataContext).CreateLevelCommand).Execute();
                TextBox txt = (TextBox)sender;
                txt.Select(txt.Text.Length, 0);
                e.Handled = true;
            }
        }
    }
}
