/*
 * Code-behind for the selection control: double-clicking a list entry confirms the dialog the same
 * way the OK command does.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Talrovel.Core.Manufacturer.Ui.Controls
{
    public partial class HerstellerAuswahlControl : UserControl
    {
        public HerstellerAuswahlControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expects DataContext to be a HerstellerAuswahlEditorViewModel; any other DataContext
        /// makes the cast throw.
        /// </summary>
        private void ListBoxItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ((ViewModels.HerstellerAuswahlEditorViewModel)DataContext).OkCommand.Execute(null);
        }
    }
}
