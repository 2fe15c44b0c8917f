/*
 * A tri-state check tree over a project's documents for selection dialogs. The constructor builds
 * the child nodes recursively through the visibility predicate, links each node to its parent, and
 * then sets the starting check state. Checking a node pushes a definite value down to all
 * descendants, and each change makes the parent recompute its state from its children, giving null
 * for mixed. Two queries walk the finished tree in depth-first pre-order and collect either the
 * checked plain documents or the checked documents' file names with their related files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.Engine.ViewModels
{
    public class SelectableDocumentTreeNode : IEnumerable<SelectableDocumentTreeNode>, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the children are mixed; a new node starts unchecked so that the first
        /// assignment of true counts as a change.
        /// </summary>
        private bool? _IsChecked = false;
        private SelectableDocumentTreeNode _Parent;

        public DocumentBase Document { get; private set; }

        public List<SelectableDocumentTreeNode> ChildNodes { get; private set; }

        public bool? IsChecked
        {
            get { return _IsChecked; }
            set { SetIsChecked( value, true, true ); }
        }

        /// <summary>
        /// Children are built and set before the parent links exist, so their own initial checks do
        /// not reach this node. Initialize then links the whole subtree before this node's own
        /// state is set.
        /// </summary>
        public SelectableDocumentTreeNode( DocumentBase document, Predicate<DocumentBase> isVisible, bool isChecked )
        {
            Document = document;
            SetUpChildNodes( isVisible, isChecked );
            Initialize();

            IsChecked = isChecked;
        }

        /// <summary>
        /// Returns early on an unchanged value, which stops the recursion up and down the tree.
        /// Children are updated with updateParent false, so the parent is checked once after all of
        /// them instead of once per child.
        /// </summary>
        private void SetIsChecked( bool? value, bool updateChildren, bool updateParent )
        {
            if ( value == _IsChecked )
                return;

            _IsChecked = value;

            // A null value is never pushed down, since that would wipe out the mixed children it
            // describes.
            if ( updateChildren && _IsChecked.HasValue )
                ChildNodes.ForEach( c => c.SetIsChecked( _IsChecked, true, false ) );

            if ( updateParent && _Parent != null )
                _Parent.VerifyCheckState();

            OnPropertyChanged(nameof(IsChecked));
        }

        /// <summary>
        /// Folds the children's states: all equal gives that value, any difference gives null. For
        /// example true, true, false gives null. With no children the state becomes null.
        /// Propagation continues upward only, never back down.
        /// </summary>
        private void VerifyCheckState( )
        {
            bool? state = null;
            for ( int i = 0; i < ChildNodes.Count; ++i )
            {
                bool? current = ChildNodes[ i ].IsChecked;
                if ( i == 0 )
                {
                    state = current;
                }
                else if ( state != current )
                {
                    state = null;
                    break;
                }
            }

            SetIsChecked( state, false, true );
        }

        private void SetUpChildNodes( Predicate<DocumentBase> isVisible, bool isChecked )
        {
            ChildNodes = new List<SelectableDocumentTreeNode>();

            // A project is treated as its project folder, so both kinds of container get children
            // and plain documents get none.
            DocumentFolder parentFolder = Document as DocumentFolder;

            if ( Document is Project )
                parentFolder = ( Document as Project ).ProjectFolder;

            if ( parentFolder != null )
            {
                var childDocs = parentFolder.Cast<DocumentBase>().Where( doc => isVisible( doc ) );
                foreach ( var doc in childDocs )
                {
                    ChildNodes.Add( new SelectableDocumentTreeNode( doc, isVisible, isChecked ) );
                }
            }
        }

        /// <summary>
        /// Folders and projects are skipped even when checked, so only plain documents are
        /// returned, in depth-first pre-order.
        /// </summary>
        public IEnumerable<DocumentBase> GetSelectedDocuments()
        {
            List<DocumentBase> resultDocuments = new List<DocumentBase>();
            if ( IsChecked.HasValue && !IsFolder )
            {
                if ( IsChecked.Value )
                    resultDocuments.Add( Document );
            }

            foreach ( var childNode in ChildNodes )
                resultDocuments.AddRange( childNode.GetSelectedDocuments() );

            return resultDocuments;
        }

        /// <summary>
        /// Unlike GetSelectedDocuments, this includes checked folders, but only nodes whose
        /// document has a parent folder. Duplicates across related lists are not removed.
        /// </summary>
        public IEnumerable<string> GetSelectedDocumentsAndRelated()
        {
            List<string> resultDocuments = new List<string>();
            if ( IsChecked.HasValue )
            {
                if ( IsChecked.Value && Document.ParentFolder != null )
                {
                    resultDocuments.Add( Document.FileName );
                    resultDocuments.AddRange( Document.GetRelatedDocuments() );
                }
            }

            foreach ( var childNode in ChildNodes )
                resultDocuments.AddRange( childNode.GetSelectedDocumentsAndRelated() );

            return resultDocuments;
        }

        /// <summary>
        /// Walks the whole subtree; descendants already linked by their own constructors are simply
        /// linked again to the same parent.
        /// </summary>
        private void Initialize()
        {
            foreach ( var child in ChildNodes )
            {
                child._Parent = this;
                child.Initialize();
            }
        }

        /// <summary>
        /// Enumerates direct children only, not the whole subtree.
        /// </summary>
        public IEnumerator<SelectableDocumentTreeNode> GetEnumerator()
        {
            return ChildNodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ChildNodes.GetEnumerator();
        }

        public bool IsFolder =>
            Document is DocumentFolder || Document is Project;

        /// <summary>
        /// Called when a property of any of the objects changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged( [CallerMemberName]string propertyName = null )
        {
            if ( PropertyChanged != null )
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
