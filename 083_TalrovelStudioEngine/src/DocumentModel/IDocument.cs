/*
 * Defines a project document as seen by the rest of the engine. It covers the document's file
 * identity, its place in a project folder, its open and modified state, its own Unity container
 * and its editor. It also covers the lifecycle steps from opening through saving, renaming,
 * closing and deleting. Closing, saving and changes to the modified state are announced through
 * events. IDocumentEditor links an editor back to the document it works on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

using Talrovel.Common.Patterns;
using Talrovel.Common.Services.Contracts.Persistence;
using Microsoft.Practices.Unity;
using Talrovel.Common.Commands;
using Talrovel.Studio.Engine.ViewModels;
using Command = Talrovel.Common.Commands.Command;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public interface IDocument
    {
        #region Methoden

        void Activate();

        bool Close(bool canCancel = false);

        event EventHandler<DocumentEventArgs> Closed;
        /// <summary>
        /// Uses CancelEventArgs, so a handler can set Cancel to veto the close.
        /// </summary>
        event EventHandler<System.ComponentModel.CancelEventArgs> Closing;

        bool OnClosing();

        void OnAddedToProject();

        #endregion
        #region Member

        IEnumerable<Command> Commands { get; }

        void Delete();

        DocumentTypeProvider DocumentTypeProvider { get; set; }

        string FileName { get; }

        string FileNameWithoutPath { get; set; }

        IObjectRepository ObjectRepository { get; }

        void Open();

        DocumentFolder ParentFolder { get; set; }

        Project Project { get; set; }

        void ReceiveVisitor(IVisitor visitor);

        void Rename(string newName);

        IDocumentEditor Editor { get; }

        void Edit();

        void Save();

        bool Modified { get; set; }

        bool IsOpen { get; }

        bool IsNew { get; set; }

        IUnityContainer UnityContainer { get; }

        event EventHandler ModifiedChanged;
        DocumentProperties DocumentProperties { get; }

        string FileNameRelativeToProject { get; }

        event EventHandler<DocumentEventArgs> Saving;

        /// <summary>
        /// This event carries the document itself as its event data, not a DocumentEventArgs.
        /// </summary>
        event EventHandler<IDocument> SavingAsRecovery;

        void Redraw();
        #endregion
    }

    public interface IDocumentEditor
    {
        IDocument Document { get; }
        void EditDocument(DocumentBase doc);
    }
}
