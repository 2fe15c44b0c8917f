/*
 * Code-behind of the building editor window: it builds the XAML content and binds it to the given
 * GebäudeEditorViewModel, which holds all the editing logic.
 */
using System.CodeDom.Compiler;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building
{
    public partial class GebäudeEditorDialog : TalrovelDialog
    {
        public GebäudeEditorDialog(GebäudeEditorViewModel gebäudeEditorViewModel)
        {
            InitializeComponent();
            DataContext = gebäudeEditorViewModel;
        }
    }
}
