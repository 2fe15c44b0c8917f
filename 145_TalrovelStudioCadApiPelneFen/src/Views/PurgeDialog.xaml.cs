/*
 * Shows a vdDocument's purge categories in a tree and forwards button clicks to a
 * PurgeDialogViewModel created for that document; pressing OK purges the selected categories.
 */
#region Using Directives

using System.Windows;
using System.Windows.Controls;

using VectorDraw.Professional.vdPrimaries;
using Talrovel.Studio.UI.WPF.Resources;
using Talrovel.Studio.Engine;
using Talrovel.Studio.UI.WPF.Dialogs;
using Talrovel.Studio.Engine.Contracts.Application;
using VectorDraw.Professional.vdCollections;
using Talrovel.Studio.Engine.Contracts.UserInterface.Views;
using Talrovel.Studio.CadApi.PelneFen.ViewModels.PurgeDialog;
using VectorDraw.Professional.vdObjects;

#endregion

namespace Talrovel.Studio.CadApi.PelneFen.Views
{
    /// <summary>
    /// Interaction logic for PurgeDialog.xaml
    /// </summary>
    public partial class PurgeDialog : StudioBaseDialog
    {
        
        #region Fields

        private PurgeDialogViewModel _unusedObjects;

        #endregion

        #region Constructiors

        public PurgeDialog(vdDocument document)
        {
            InitializeComponent();

            _unusedObjects = new PurgeDialogViewModel(document);

            // The view model is itself IEnumerable<UnusedObjectList>, so the tree binds straight
            // to its categories.
            _tree.ItemsSource = _unusedObjects;
        }

        #endregion

        #region Methods

        protected override void OKButtonClick()
        {
            // Runs the purge of every selected category; the total it returns is not used here.
            _unusedObjects.Purge();
        }

        #endregion

        #region Events

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            _unusedObjects.SelectAll();
        }

        /// <summary>
        /// Clears IsSelected on each category that has items; these three handlers never touch
        /// empty categories.
        /// </summary>
        private void btnDeleteSelection_Click(object sender, RoutedEventArgs e)
        {
            _unusedObjects.DeleteSelection();
        }

        private void btnRefertSelection_Click(object sender, RoutedEventArgs e)
        {
            _unusedObjects.InvertSelection();
        }
        
        #endregion

    }
}
