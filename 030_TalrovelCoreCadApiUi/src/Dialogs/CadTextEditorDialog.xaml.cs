using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Ui.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.CadApi.Ui.Dialogs
{
    /// <summary>
    /// Edits a (multi-line) text: its lines, style and height by plot scale and plot height.
    /// </summary>
    public partial class CadTextEditorDialog : TalrovelDialog
    {
        public CadTextEditorDialog(CadTextEditorViewModel cadTextEditorViewModel)
        {
            InitializeComponent();
            DataContext = cadTextEditorViewModel;
        }

        public CadTextEditorViewModel TextEditorViewModel => (CadTextEditorViewModel)DataContext;

        /// <summary>
        /// Shows the text in the dialog; confirmed, the text takes the edited lines, height and style.
        /// </summary>
        public bool? Edit(CadText objectToEdit)
        {
            TextEditorViewModel.ZuEditierendesObjekt = objectToEdit;
            var result = ShowDialog();
            if (result == true)
            {
                objectToEdit.Text = TextEditorViewModel.MehrzeiligerText;
                objectToEdit.Height = TextEditorViewModel.Texthöhe;
                objectToEdit.Style = TextEditorViewModel.SelectedCadTextStyle ?? objectToEdit.Style;
            }

            return result;
        }

        /// <summary>
        /// Puts the confirmed text into the drawing in place of the edited one (the view model's UpdateText).
        /// </summary>
        public void SubmitChanges()
        {
            TextEditorViewModel.UpdateText();
        }
    }
}
