/*
 * Export filter for the ".dpj" project format. It saves a Project by rebuilding its root item's
 * child list from the project folder and writing it through ProjectFile with the filter's
 * FileVersion.
 */
namespace Talrovel.Studio.Engine.DocumentModel.Persistence
{
	public class ProjectExportFilter : ExportFilter
	{
		public ProjectExportFilter()
			:base(".dpj", string.Format("Talrovel Projekt (*{0})|*{0}", ".dpj"))
		{
		}

		public ProjectExportFilter(string fileExtension, string fileDescription)
			: base(fileExtension, fileDescription)
		{
		}

		public override void SaveDocument(DocumentBase document, string fileName)
		{
			var project = document as Project;
			project.RootProjectItem.FullFileName = fileName;

			// Clearing first keeps items from an earlier save from appearing twice.
			project.RootProjectItem.ChildItems.Clear();
			//Um auch das LabelDocumentFolder der alten VC6 Projekte im Export mit zu berücksichtigen
			project.RootProjectItem.AppendChildProjectItems(project.ProjectFolder);

			var projectFile = new ProjectFile();
			projectFile.WriteProjectFile(project.RootProjectItem, fileName, FileVersion);
		}
	}
}
