/*
 * Code-behind for a snap options dialog whose buttons check, uncheck or reset the CheckBox
 * controls placed directly in checkBoxPanel; OK and Cancel defer entirely to the base dialog.
 */
#region Using Directives


using System.Windows;
using System.Windows.Controls;

using Talrovel.Studio.UI.WPF.Resources;
using Talrovel.Studio.Engine;
using System.Windows.Resources;
using System.Linq;
using Talrovel.Studio.CadApi.PelneFen.ViewModels;
using Talrovel.Studio.Entity;
using Talrovel.Studio.Engine.Contracts.Application;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.Service;
using Talrovel.Studio.UI.WPF.Dialogs;
using Talrovel.Studio.Engine.Contracts.User;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using System.Windows.Media.Effects;
using VectorDraw.Render;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.Contracts.UserInterface.Views;

#endregion

namespace Talrovel.Studio.CadApi.PelneFen.Views
{
    /// <summary>
    /// Interaction logic for SnapOptionsDialog.xaml
    /// </summary>
    public partial class SnapOptionsDialog : StudioBaseDialog
    {
        #region Constructors

        public SnapOptionsDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        protected override void OKButtonClick()
        {
            base.OKButtonClick();
        }

        protected override void CancelButtonClick()
        {
            base.CancelButtonClick();
        }

        /// <summary>
        /// Sets every box checked regardless of its current state.
        /// </summary>
        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // OfType keeps only direct CheckBox children, so boxes nested inside other panels are
            // not affected.
            foreach (UIElement element in checkBoxPanel.Children.OfType<CheckBox>())
            {
                ((CheckBox)element).IsChecked = true;
            }
        }

        private void btnDeleteSelection_Click(object sender, RoutedEventArgs e)
        {
            foreach (UIElement element in checkBoxPanel.Children.OfType<CheckBox>())
            {
                // Unboxing IsChecked assumes no box is in the indeterminate (null) state, as
                // converting a null bool? to bool throws InvalidOperationException; checked boxes
                // end up cleared.
                if ((bool)((CheckBox)element).IsChecked)
                    ((CheckBox)element).IsChecked = false;
            }
        }

        private void btnResetSelection_Click(object sender, RoutedEventArgs e)
        {
            // Reset checks every box, giving the same result as select all.
            SetCheckboxes(true);
        }

        /// <summary>
        /// Assigns the same value to each direct CheckBox child of checkBoxPanel; an empty panel
        /// leaves nothing to change.
        /// </summary>
        private void SetCheckboxes(bool value)
        {
            foreach (UIElement element in checkBoxPanel.Children.OfType<CheckBox>())
            {
                ((CheckBox)element).IsChecked = value;
            }
        }

        #endregion

    }
}
