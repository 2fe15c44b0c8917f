/*
 * Defines the contract through which the studio creates, opens and closes projects, tracks the
 * active project and the recent-project list, and reports project and document changes through
 * events; the interface can also be enumerated to get its projects.
 */
#pragma warning disable MetaMakeInternal
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Talrovel.Studio.Engine.DocumentModel;


namespace Talrovel.Studio.Services
{
   public interface IProjectServices : IEnumerable<Project>
   {
      event EventHandler<ProjectEventArgs> ActiveProjectChanged;
      event NotifyCollectionChangedEventHandler CollectionChanged;
      event EventHandler<DocumentEventArgs> DocumentDeleted;
      event EventHandler<DocumentEventArgs> DocumentOpened;
      event EventHandler<ProjectEventArgs> ProjectCreated;
      event EventHandler<DocumentRenamedEventArgs> DocumentRenamed;

      /// <summary>
      /// Nullable, so callers must handle the case where no project is active.
      /// </summary>
      Project? ActiveProject { get; set; }

      void CloseActiveProject();
      Project CreateProject(string newProjectFullFileName);
      Project CreateProjectFromExistingProject(string oldProjectFullFileName, string newProjectFullFileName);
      Project CreateProjectFromTemplate(string fullTemplateFileName, string newProjectFullFileName);
      RecentProjectList RecentProjects { get; }
      IEnumerable<string> RecentProjectsFileNames { get; }
      Project OpenProject(string fileName);
      void OnActiveDocumentChanged(IDocument document);
      /// <summary>
      /// Takes a relative file name, unlike the full file names passed to the create methods.
      /// </summary>
      void RenameDocument(DocumentBase document, string newRelativeFilename);
   }
}
