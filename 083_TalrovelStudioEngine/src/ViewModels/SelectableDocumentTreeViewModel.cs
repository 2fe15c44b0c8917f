/*
 * Backs a document selection dialog built on a SelectableDocumentTreeNode tree. SetProject must
 * run first: it builds the tree from the project with every node checked, filtered by an optional
 * predicate. The yes command keeps the user's selection, and the no command clears it; both then
 * close the dialog with a true result. Callers read the outcome through the two selection queries,
 * which delegate to the root node.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Properties;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Ui.Wpf.ViewModels;
using System.Windows.Input;

namespace Talrovel.Studio.Engine.ViewModels
{
    public class SelectableDocumentTreeViewModel : TalrovelDialogViewModel
    {
        private string _headerText = "Dokumente auswählen";
        private ImageSource _image;

        public Visibility NoButtonVisibility { get; set; }

        public Visibility CancelButtonVisibility { get; set; }

        public SelectableDocumentTreeNode RootNode { get; set; }

        public string HeaderText
        {
            get { return _headerText; }
            set { _headerText = value; }
        }

        public ImageSource Image
        {
            get
            {
                // Loaded from the application's resources on the first read and cached, unless a
                // caller already assigned an image.
                return _image ?? ( _image = ImageHelper.CreateBitmapImageFromResource(
                    "pack://application:,,,/Talrovel.Studio.Engine;component/Images/gearwheels_48.png" ) );
            }
            set { _image = value; }
        }

        public ICommand YesCommand { get; set; }
        public ICommand NoCommand { get; set; }
        public bool SaveBackupFiles { get; set; }

        public SelectableDocumentTreeViewModel()
        {
            YesCommand = new DelegateCommand(Yes);
            NoCommand = new DelegateCommand(No);
        }

        /// <summary>
        /// Throws a NullReferenceException if SetProject was not called first, because RootNode is
        /// still null.
        /// </summary>
        public IEnumerable<DocumentBase> GetSelectedDocuments()
        {
            return RootNode.GetSelectedDocuments();
        }

        public IEnumerable<string> GetSelectedDocumentsAndRelated()
        {
            return RootNode.GetSelectedDocumentsAndRelated();
        }

        bool IsAlwaysVisible( DocumentBase doc )
        {
            return true;
        }

        /// <summary>
        /// Without a predicate every document is shown. The root starts checked, so all nodes start
        /// checked.
        /// </summary>
        public void SetProject( Project activeProject, Predicate<DocumentBase> isVisible = null )
        {
            if ( isVisible == null )
                isVisible = IsAlwaysVisible;

            RootNode = new SelectableDocumentTreeNode( activeProject, isVisible, true );
        }

        /// <summary>
        /// No also reports true, so callers tell the answers apart by the now empty selection, not
        /// by DialogResult.
        /// </summary>
        private void No()
        {
            DeselectAllNodes(RootNode);
            DialogResult = true;
            CloseAction();
        }

        private void Yes()
        {
            DialogResult = true;
            CloseAction();
        }

        /// <summary>
        /// Setting a child to false already cascades down through its setter, and each change makes
        /// its parent recompute. The root becomes false through that when all children are cleared,
        /// but stays checked if it has no children.
        /// </summary>
        private void DeselectAllNodes( SelectableDocumentTreeNode node )
        {
            foreach ( var selectableDocumentTreeNode in node.ChildNodes )
            {
                if ( selectableDocumentTreeNode.ChildNodes.Count > 0 )
                    DeselectAllNodes(selectableDocumentTreeNode);

                selectableDocumentTreeNode.IsChecked = false;
            }
        }
    }
}
