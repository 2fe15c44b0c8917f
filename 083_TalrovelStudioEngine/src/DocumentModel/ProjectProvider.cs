/*
 * Registers projects as a document type with the ".dpj" extension, one import filter and one
 * export filter, and a lazily loaded 16-pixel icon. Projects are marked as not addable to another
 * project.
 */
using Talrovel.Common.Graphics;
using Talrovel.Studio.Engine.DocumentModel.Persistence;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class ProjectProvider : DocumentTypeProvider
    {
        public ProjectProvider() 
            : base(typeof(Project).Name, "Projekt", ".dpj", typeof(Project))
        {
            this.ImportFilters.Add(new ProjectImportFilter());
            this.ExportFilters.Add(new ProjectExportFilter());
            this.CanAddToProject = false;
            LazyLoadedImage = new LazyLoadedImage(this, "DocumentModel/Images/document_project_16.png");
        }
    }
}
