/*
 * Creates a smart block from the current CAD selection or edits an existing one. ShowDialog first
 * writes the selection to a temporary drawing in the temp directory and uses it as the preview. On
 * OK it saves the block description and copies that drawing into the custom block directory under
 * the block name. EditSmartBlock instead loads an existing description and saves it only on OK. In
 * both cases the preview drawing is opened in the CAD control once the window has first rendered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock;
using Talrovel.Ui.Wpf.Dialogs;
using Application = System.Windows.Application;

namespace Talrovel.Core.CadApi.Ui.Dialogs.SmartBlock
{

    /// <summary>
    /// Interaction logic for CreateSmartBlockDialog.xaml
    /// </summary>
    public partial class CreateSmartBlockDialog : TalrovelDialog
    {
        private readonly string _fullPathTempDwgFileName;
        private const string TempDwgFileName = "tmpblk.dwg";

        public CreateSmartBlockDialog(IEnumerable<TradeData> availableTrades, TradeData activeTrade, string blockDirectory, string customBlockDirectory, ICadEditor cadEditor, string tempDirectory)
            :this()
        {
            _fullPathTempDwgFileName = System.IO.Path.Combine(tempDirectory, TempDwgFileName);

            CreateSmartBlockViewModel viewModel = new CreateSmartBlockViewModel(availableTrades, activeTrade, blockDirectory, customBlockDirectory, cadEditor);

            DataContext = viewModel;
        }

        /// <summary>
        /// Private, so every instance goes through the public constructor and gets a temp path and
        /// a view model.
        /// </summary>
        private CreateSmartBlockDialog()
            {
             InitializeComponent();
            }
        
        public CreateSmartBlockViewModel ViewModel => (CreateSmartBlockViewModel)DataContext;


        private void Window_ContentRendered(object sender, EventArgs e)
        {
            ViewModel.OpenDrawingInCadControl(ViewModel.FullPathDwgPreviewFileName);
            FocusManager.SetFocusedElement(this, TextBoxBlockName);
        }


        private void TextBoxBlockName_OnLostFocus(object sender, RoutedEventArgs e)
        {
            TextBoxBlockName.SelectionStart = 0;
        }

        /// <summary>
        /// Hides Window.ShowDialog rather than overriding it, so the temp drawing is created only
        /// when the call goes through a CreateSmartBlockDialog reference. Any result other than
        /// true, including null, deletes the temp drawing and returns false.
        /// </summary>
        public bool? ShowDialog()
        {
            ViewModel.CadEditor.UserActions.CreateExternalBlock(_fullPathTempDwgFileName);

            ViewModel.FullPathDwgPreviewFileName = _fullPathTempDwgFileName;

            bool? dialogResult = base.ShowDialog();

            if (dialogResult != true)
            {
                File.Delete(_fullPathTempDwgFileName);
                return false;
            }
             
            ViewModel.SaveBlock();
            // An existing file with the same name is replaced; for example, block name " Valve "
            // becomes Valve.dwg.
            string destDwg = Path.Combine(ViewModel.CustomBlockDirectory, ViewModel.BlockName.Trim() + ".dwg");
            if (File.Exists(destDwg))
            {
                File.Delete(destDwg);
            }
            File.Copy(_fullPathTempDwgFileName, destDwg);


            return true;
        }


        internal bool EditSmartBlock(string xmlFullFileName)
        {

            ViewModel.FullPathXmlFileName = xmlFullFileName;
            ViewModel.IsInEditMode = true;
            ViewModel.LoadBlock();

            bool? dialogResult = base.ShowDialog();

            if (dialogResult != true)
            {
                return false;
            }

            ViewModel.SaveBlock();
            return true;
        }


    }
}
