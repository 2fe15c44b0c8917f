/*
 * Dialog code-behind that lets the user edit the active document's snap flags through checkboxes
 * and then keep or discard the edits. ShowDialog takes the SnapOptions of the view model
 * registered in LorviRenContext and groups the checkbox bindings into one BindingGroup. It commits
 * that group only when the dialog returns true, cancels it otherwise, and then refreshes the main
 * view model. The three buttons work on the checkboxes while that edit is open.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Studio.CadApi.PelneFen.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.CadApi.PelneFen.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for SnapOptionsEditorDialog.xaml
    /// </summary>
    public partial class SnapOptionsEditorDialog : TalrovelDialog
    {
        public SnapOptionsEditorViewModel ViewModel { get; private set; }

        public SnapOptionsEditorDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the XAML is loaded before the view model is
        /// stored. ShowDialog needs this constructor because it writes to ViewModel.
        /// </summary>
        public SnapOptionsEditorDialog(SnapOptionsEditorViewModel viewModel) : this()
        {
            ViewModel = viewModel;
        }


        void btnDeleteSelection_Click(object sender, RoutedEventArgs e)
        {
            SetCheckboxes(false);
        }

        void btnResetSelection_Click(object sender, RoutedEventArgs e)
        {
            // Cancelling restores every checkbox from its bound SnapOptions value. BeginEdit then
            // opens a fresh edit, so the commit or cancel at the end of ShowDialog still has an
            // open edit to act on.
            CheckBoxPanel.BindingGroup.CancelEdit();
            CheckBoxPanel.BindingGroup.BeginEdit();
        }

        void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            SetCheckboxes(true);
        }

        /// <summary>
        /// Only direct children of CheckBoxPanel whose exact type is CheckBox are set; a subclass
        /// of CheckBox or a checkbox nested inside another element is skipped.
        /// </summary>
        void SetCheckboxes(bool value)
        {
            foreach (CheckBox checkbox in CheckBoxPanel.Children.Cast<UIElement>()
                .Where(element => element.GetType() == typeof (CheckBox)))
                checkbox.IsChecked = value;
        }

        public override bool? ShowDialog()
        {
            // This is the view model that PelneFenViewModel.InitializeDocument registers, so the
            // dialog shares the same SnapOptions object bound to the current document rather than
            // a copy.
            var viewModel = LorviRenContext.Instance.ViewModel;

            // re-initialize snap-options
            ViewModel.SnapOptions = viewModel.SnapOptions;

            // set-up databinding
            var bindingGroup = new System.Windows.Data.BindingGroup();
            CheckBoxPanel.BindingGroup = bindingGroup;
            // The edit is opened before the dialog shows, so the CommitEdit or CancelEdit in the
            // finally block always has an open edit to close.
            bindingGroup.BeginEdit();
            DataContext = ViewModel;

            // execute dialog
            bool? result = null;
            try
            {
                result = base.ShowDialog();
            }
            finally
            {
                // A false or null result, or an exception from base.ShowDialog, leaves result not
                // true, so the edits are cancelled. Only an explicit true commits them to
                // SnapOptions and through it to the document's osnapMode.
                if (result == true)
                    bindingGroup.CommitEdit();
                else
                    bindingGroup.CancelEdit();
            }
            // Runs in every case: it redraws the document and raises a change for all properties,
            // so toggles such as OSNAP re-read the flags that may have changed.
            viewModel.Refresh();

            return result;
        }
    }
}
