/*
 * Chooses the VDI 3805 catalogue files of the library in a file dialog and reloads the library.
 */
using Microsoft.Win32;
using Talrovel.Revit.Families.Contracts.Interfaces;

namespace Talrovel.Revit.Families.UI
{
    public class VdiCollectionSelectionDialog : IVdiCollectionSelectionDialog
    {
        private readonly IVdi3805Library _vdi3805Library;

        public VdiCollectionSelectionDialog(IVdi3805Library vdi3805Library)
        {
            _vdi3805Library = vdi3805Library;
        }

        public void Execute()
        {
            // The filter offers only .vdi files, and Multiselect lets several catalogues be chosen
            // at once.
            var dialog = new OpenFileDialog { Filter = "VDI 3805 (*.vdi)|*.vdi", Multiselect = true };
            // ShowDialog returns a nullable bool, so cancelling or closing the dialog leaves the
            // library's file list and its contents untouched.
            if (dialog.ShowDialog() != true)
                return;

            // The selection replaces the earlier list rather than adding to it; Load then rereads
            // the library from the new list.
            _vdi3805Library.Files.Clear();
            foreach (string file in dialog.FileNames)
                _vdi3805Library.Files.Add(file);
            _vdi3805Library.Load();
        }
    }
}
