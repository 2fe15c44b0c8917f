/*
 * Models one node of the project tree, either a document or a DocumentFolder, with names derived
 * from its full path. Before writing, the tree is filled from the live document folders or from a
 * checked tree selection. When reading, it is filled from Document XML nodes. WriteChildItems and
 * ReadChildItems mirror each other and store names relative to the parent directory. ToFileList
 * flattens the document paths, and GetChildItem finds items by slash-separated path.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Talrovel.Common.Exceptions;
using Talrovel.Studio.Engine.ViewModels;

namespace Talrovel.Studio.Engine.DocumentModel.Persistence
{
	public class ProjectItem
	{
		private string _fullFileName;

		public string FullFileName
		{
			get
			{
				return _fullFileName;
			}
			set
			{
				// Setting the path also recomputes DirectoryName, ItemName and FileName, so those
				// values are valid only after this setter has run.
				_fullFileName = value;

				var fileInfo = new FileInfo(FullFileName);

				// A path counts as a directory when it has no extension or a directory exists
				// there. For example, "C:\p\Docs" gives DirectoryName "C:\p\Docs" and ItemName
				// "Docs".
				var isDirectory = string.IsNullOrEmpty(fileInfo.Extension) || new DirectoryInfo(FullFileName).Exists;
				
				DirectoryName = isDirectory ? fileInfo.FullName : fileInfo.DirectoryName;
				// For "C:\p\Plan.v1.dpj", the extension is ".dpj" and ItemName becomes "Plan.v1".
				// LastIndexOf takes the final match, so only the real extension at the end is cut.
				ItemName = isDirectory ? fileInfo.Name : fileInfo.Name.Substring(0, fileInfo.Name.LastIndexOf(fileInfo.Extension));

				FileName = fileInfo.Name;
			}
		}

		public List<ProjectItem> ChildItems { get; set; }
		public string DirectoryName { get; private set; }
		public string FileName { get; private set; }
		public string Type { get; set; }
		public string Version { get; set; }
		public string ItemName { get; set; }
		
		public ProjectItem()
		{
			ChildItems = new List<ProjectItem>();
		}

		internal void AppendChildProjectItems(DocumentFolder folder)
		{
			foreach (var doc in folder.Documents)
			{
				// LabelDocumentFolder soll auch im Projekt gespeichert werden um zu der Ordnerstruktur in alten VC6 Projekten zu passen. 
				if (doc is DocumentFolder)
				{
					var childProjectItem = new ProjectItem{Type = doc.GetType().Name, FullFileName = doc.FileName};
					ChildItems.Add(childProjectItem);
					childProjectItem.AppendChildProjectItems(doc as DocumentFolder);
					continue;
				}

				// Documents whose file is absent on disk are left out, while folders are always
				// kept, even when empty.
				if(!File.Exists(doc.FileName)) continue;

				var item = new ProjectItem
				           {
				           	FullFileName = (doc.FileName),
				           	Type = doc.GetType().Name
				           };
				ChildItems.Add(item);
			}
		}

		internal void AppendChildProjectItems(SelectableDocumentTreeNode selectableDocumentTreeNode)
		{
			foreach (var sDtn in selectableDocumentTreeNode)
			{
				if(sDtn.IsFolder)
				{
					// A folder is kept when any child is checked or indeterminate (null
					// IsChecked). A folder with no children is kept only if it is checked itself.
					if(!sDtn.ChildNodes.Any(cn => !cn.IsChecked.HasValue || cn.IsChecked.GetValueOrDefault()))
					{
						if(sDtn.ChildNodes.Count == 0)
						{
							if(!sDtn.IsChecked.GetValueOrDefault()) continue;
						}
						else
						{
							continue;
						}
					}

					var childProjectItem = new ProjectItem { Type = sDtn.Document.GetType().Name, FullFileName = sDtn.Document.FileName };
					ChildItems.Add(childProjectItem);
					childProjectItem.AppendChildProjectItems(sDtn);
				}
				else
				{
					// Indeterminate documents are skipped, and only checked documents whose file
					// exists are added.
					if(!sDtn.IsChecked.HasValue) continue;

					if (!sDtn.IsChecked.Value || !File.Exists(sDtn.Document.FileName)) continue;

					var item = new ProjectItem
					{
						FullFileName = (sDtn.Document.FileName),
						Type = sDtn.Document.GetType().Name
					};
					ChildItems.Add(item);
				}
			}
		}

		internal void WriteChildItems(XmlDocument xmlDoc, XmlNode xmlNode)
		{
			foreach (var childItem in ChildItems)
			{
				// Folders with children are written by ItemName and recursed into. Leaf items are
				// written by FileName with extension, and an empty folder also takes this leaf
				// branch.
				if (childItem.ChildItems.Any())
				{
					var docNode = xmlDoc.CreateElement(ProjectFile.DocumentNode);
					docNode.SetAttribute(ProjectFile.TypeNameAttribute, childItem.Type);
					docNode.SetAttribute(ProjectFile.FileNameAttribute, childItem.ItemName);
					var childNode = xmlNode.AppendChild(docNode);

					childItem.WriteChildItems(xmlDoc, childNode);
				}
				else
				{
					var docNode = xmlDoc.CreateElement(ProjectFile.DocumentNode);
					docNode.SetAttribute(ProjectFile.TypeNameAttribute, childItem.Type);
					docNode.SetAttribute(ProjectFile.FileNameAttribute, childItem.FileName);
					xmlNode.AppendChild(docNode);
				}
			}
		}

		internal void ReadChildItems(System.Collections.IEnumerable nodeList)
		{
			foreach (XmlNode node in nodeList)
			{
				// The File attribute is resolved against this item's DirectoryName, so entries
				// nested in a folder resolve inside that folder's directory.
				var childFullFileName = Path.Combine(DirectoryName, node.Attributes[ProjectFile.FileNameAttribute].InnerText);

				try
				{
					// Rejects entries such as "..\other.txt" whose full path leaves this item's
					// directory.
					if (!IsInsideDirectory(childFullFileName, DirectoryName))
						throw new InvalidFileOperationException(string.Format("Das Dokument '{0}' liegt außerhalb des Projektordners.", childFullFileName));

					if(node.Attributes[ProjectFile.TypeNameAttribute].InnerText == typeof(DocumentFolder).Name)
					{
						var item = new ProjectItem
						           {
						           	FullFileName = (childFullFileName),
						           	Type = node.Attributes[ProjectFile.TypeNameAttribute].InnerText
						           };
						ChildItems.Add(item);
						item.ReadChildItems(node.ChildNodes);
					}
					else
					{
						// Missing documents are dropped without error, while folder entries are
						// added even if the directory is missing.
						if (!File.Exists(childFullFileName)) continue;

						var item = new ProjectItem
						           {
						           	FullFileName = (childFullFileName),
						           	Type = node.Attributes[ProjectFile.TypeNameAttribute].InnerText
						           };
						ChildItems.Add(item);
					}
				}
				catch (System.Exception ex)
				{
					// Any failure, including the outside-folder check, is rewrapped with the
					// resolved child path.
					throw new InvalidFileOperationException(string.Format("Fehler beim öffnen des Dokuments '{0}'.", childFullFileName), ex);	
				}
			}
		}

		private static bool IsInsideDirectory(string path, string directory)
		{
			// The trailing separator stops a sibling such as "C:\proj2" from matching the base
			// "C:\proj". The comparison ignores case.
			var basePath = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return Path.GetFullPath(path).StartsWith(basePath, System.StringComparison.OrdinalIgnoreCase);
		}

		/**
		 * Method brings the project items as a plain list. 
		 */
		internal List<string> ToFileList()
		{
			var files = new List<string>();
			AddChildFiles(files);
			return files;
		}

		private void AddChildFiles(List<string> list)
		{
			foreach (var item in ChildItems)
			{
				// Only items whose type is exactly "DocumentFolder" are recursed into, so folder
				// paths never enter the list.
				if (item.Type == "DocumentFolder")
				{
					item.AddChildFiles(list);
				}
				else
				{
					list.Add(item.FullFileName);
				}
			}
		}

		public ProjectItem GetChildItem(string itemName)
		{
			// A leading segment equal to this item's own name is dropped. For example, with
			// ItemName "P", "P/Docs/a.txt" becomes "Docs/a.txt". Then "Docs" is matched by
			// FileName ignoring case, and "a.txt" is looked up inside it.
			if (itemName.StartsWith(ItemName + "/"))
			{
				itemName = itemName.Substring(ItemName.Length + 1);
			}
			var path = itemName.Split('/');

			// SingleOrDefault throws if two children share a file name ignoring case.
			var child = ChildItems.SingleOrDefault(i => string.Compare(i.FileName, path[0], true) == 0);

			if (path.Length == 1 && child != null) return child;

			// Returns null as soon as any segment has no matching child.
			return child?.GetChildItem(string.Join("/", path.Skip(1)));
		}
	}
}
