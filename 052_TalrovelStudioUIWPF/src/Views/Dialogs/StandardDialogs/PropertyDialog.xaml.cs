/*
 * Shows one or more objects in a Windows Forms PropertyGrid inside a modal dialog, with a header
 * built from an optional title and description. EditObject, EditObjects and Edit all end up in
 * ShowPropertyDialog, which returns only once the dialog closes. After every property edit, the
 * selected object's IDataErrorInfo error is shown in a message box and the grid is refreshed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Studio.UI.WPF.ViewModels;
using Talrovel.Ui.Wpf;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs.StandardDialogs
{
    internal partial class PropertyDialog : IPropertyDialog, IEditor, IEditor<object>
    {
        public PropertyDialogViewModel ViewModel { get; set; }

        public PropertyDialog()
        {
            InitializeComponent();
        }

        public PropertyDialog(PropertyDialogViewModel viewModel) : this()
        {
            DataContext = viewModel;
            ViewModel = viewModel;
        }

        public void EditObject(object obj, string title = null, string description = null)
        {
            EditObjects(new[] {obj}, title, description);
        }

        public void EditObjects(object[] objects, string title = null, string description = null)
        {
            Dispatcher.CurrentDispatcher.ExecuteInUiThread(() => { ShowPropertyDialog(objects, title, description); });
        }

        /// <summary>
        /// Needs at least one object, since First throws on an empty array. Header example: title
        /// "Motor" with description "Limits" gives "Motor: Limits", and a description alone gives
        /// "Limits". When both are empty, HeaderText keeps whatever value it had before.
        /// </summary>
        private void ShowPropertyDialog(object[] objects, string title, string description)
        {
            using (new StandardCursor())
            {
                if (objects.Length > 1)
                    PropertyGrid.SelectedObjects = objects;
                else
                    PropertyGrid.SelectedObject = objects.First();

                PropertyGrid.ExpandAllGridItems();
                var headerString = string.Empty;

                if (!string.IsNullOrEmpty(title))
                    headerString = title;

                if (!string.IsNullOrEmpty(description))
                {
                    if (!string.IsNullOrEmpty(headerString))
                        headerString += ": ";

                    headerString += description;
                }

                if (!string.IsNullOrEmpty(headerString))
                    ViewModel.HeaderText = headerString;

                ShowDialog();
            }
        }

        /// <summary>
        /// Only the object in SelectedObject is checked for an error. The edited value stays in
        /// place even when an error is reported. Refresh redraws every row, so values that depend
        /// on the edited one are shown up to date.
        /// </summary>
        private void propertyGrid_PropertyValueChanged(object s,
                                                       PropertyValueChangedEventArgs e)
        {
            var obj = PropertyGrid.SelectedObject as IDataErrorInfo;

            if (null != obj)
            {
                var error = obj.Error;

                if (!string.IsNullOrEmpty(error))
                {
                    StudioDialogs.ShowMessageBox(error, "Hinweis", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Stop,
                                                 TalrovelMessageBoxResult.Cancel);
                }
            }

            PropertyGrid.Refresh();
        }

        #region IEditor

        /// <summary>
        /// Returns true whatever the user did in the dialog, because nothing is read back from it.
        /// </summary>
        public Nullable<bool> Edit(object objectToEdit)
        {
            EditObject(objectToEdit);
            return true;
        }

        /// <summary>
        /// Has nothing to do: edits are already written to the object while it is shown in the
        /// grid.
        /// </summary>
        public void SubmitChanges()
        {
        }

        #endregion
    }
}
