/*
 * Saves the document to cut so its files on disk are current, then replaces the clipboard contents
 * with a file drop list. The list holds the document's own file first, followed by its related
 * documents.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling.Hidden
{
    [CommandRegistration("CutProjectItem", CommandAdapterType = typeof(ProjectIsOpenAdapter), Hidden = true)]
    public class CutProjectItemCommand: StudioCommand
    {
        public override void ExecuteNonInteractive()
        {
            Clipboard.Clear();
			DocumentToCut.Save();			
			var relatedDocuments = DocumentToCut.GetRelatedDocuments();
            var fileList = new StringCollection {DocumentToCut.FileName};
            fileList.AddRange(relatedDocuments.ToArray());
            Clipboard.SetFileDropList(fileList);
        }
		
        /// <summary>
        /// Must be set before the command runs, because CanExecute stays false while it is null.
        /// </summary>
        public DocumentBase DocumentToCut { get; set; }

		public override bool CanExecute(object parameter)
		{
			return DocumentToCut != null;
		}
	}
}
