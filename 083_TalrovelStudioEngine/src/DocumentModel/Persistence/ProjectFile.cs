/*
 * Reads and writes the XML project file. The file holds a Project root with Version and an
 * optional Id, a Documents element with nested Document entries, and a ProgramInfos element.
 * Writing stamps the current program info before saving. Reading rejects any version other than
 * the supported one and rebuilds a RootProjectItem tree.
 */
using System;
using System.Xml;
using Talrovel.Common.Exceptions;

namespace Talrovel.Studio.Engine.DocumentModel.Persistence
{
	public class ProjectFile
	{
		internal const string TypeNameAttribute = "Type";
		internal const string FileNameAttribute = "File";
		internal const string DocumentNode = "Document";
		internal const string DocumentsNode = "Documents";
		internal const string VersionAttribute = "Version";
		internal const string ProjektIdAttribute = "Id";
		internal const string ProjectNode = "Project";

		public string FullFileName { get; set; }

		public void WriteProjectFile(RootProjectItem rootProjectItem, string fileName, string fileVersion)
		{
			FullFileName = fileName;

			var xmlDoc = new XmlDocument();

			//Create an XML declaration. 
			var xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);

			//Add the new node to the document.
			var root = xmlDoc.DocumentElement;
			// The new document has no element yet, so root is null and InsertBefore appends the
			// declaration as the first node.
			xmlDoc.InsertBefore(xmldecl, root);

			var projectNode = xmlDoc.CreateElement(ProjectNode);
			projectNode.SetAttribute(VersionAttribute, fileVersion);
			// When the root has no Id, the attribute is omitted, and reading the file later
			// generates a new GUID instead.
			if(!string.IsNullOrEmpty(rootProjectItem.Id))
				projectNode.SetAttribute(ProjektIdAttribute, rootProjectItem.Id);

			var projectXmlNode = xmlDoc.AppendChild(projectNode);

			//emulate old array.proj
			var documentsNode = xmlDoc.CreateElement(DocumentsNode);
			// Document entries go under Documents inside the Project element, which is the path
			// the reader queries.
			projectXmlNode = xmlDoc.DocumentElement.AppendChild(documentsNode);
			
			rootProjectItem.WriteChildItems(xmlDoc, projectXmlNode);

			// ActualizeProgramInfoTags must run before writing, so the current program's tag lands
			// first in ProgramInfos.
			rootProjectItem.ActualizeProgramInfoTags();
			rootProjectItem.WriteProgramInfoTags(xmlDoc);

			xmlDoc.Save(fileName);
		}

		public static RootProjectItem CreateProjectFile(string supportedFileVersion, string fullFileName)
		{
			var xmlDoc = new XmlDocument();
			xmlDoc.Load(fullFileName);

			// A file lacking the Project element or its Version attribute throws on the next line.
			var projectNode = xmlDoc.SelectSingleNode(ProjectNode);
			var foundFileVersion = projectNode.Attributes[VersionAttribute].InnerText;

			var projectIdNode = projectNode.Attributes[ProjektIdAttribute];
			var projectId = projectIdNode != null ? projectIdNode.InnerText : Guid.NewGuid().ToString();

			//Dieser Check ist erst einmal nur als dumme Absicherung. Je nachdem wie wichtig wir es finden können hier auch noch andere Versions überprüft werden
			if(foundFileVersion != supportedFileVersion)
				throw new InvalidFileOperationException(string.Format("Ungültige Version der Projektdatei (Unterstützte Version {0}, Vorhandene Version {1})", supportedFileVersion, foundFileVersion));

			// Children are read from /Project/Documents, where WriteProjectFile places them.
			var oldDocumentNodes = xmlDoc.SelectSingleNode("/Project/Documents");

			var projectFile = new RootProjectItem
			                  {
			                  	FullFileName = fullFileName,
			                  	Version = foundFileVersion,
			                  	Id = projectId
			                  };

			projectFile.ReadChildItems(oldDocumentNodes.SelectNodes(DocumentNode));

			projectFile.ReadProgramInfoTags(xmlDoc);

			return projectFile;
		}
	}
}
