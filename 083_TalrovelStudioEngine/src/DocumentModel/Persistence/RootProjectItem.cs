/*
 * Root of the project tree that also carries the project Id and a list of program info tags,
 * newest first, stored under a ProgramInfos element. Reading replaces the list from the file.
 * ActualizeProgramInfoTags prepends the running program's tag unless it equals the newest stored
 * tag, and WriteProgramInfoTags emits the list in that order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Talrovel.Studio.Engine.DocumentModel.Persistence
{
	public class RootProjectItem : ProjectItem
	{
		internal const string ProgramInfosNode = "ProgramInfos";
		internal const string ProgramInfoTag = "ProgramInfo";
		internal const string LicenseAttribute = "License";
		internal const string VersionAttribute = "Version";

		public string Id { get; set; }

		public RootProjectItem()
		{
			ProgramInfoTags = new List<ProgramInfoTag>();
		}

		public List<ProgramInfoTag> ProgramInfoTags { get; set; }

		public void ReadProgramInfoTags(XmlDocument doc)
		{
			ProgramInfoTags = new List<ProgramInfoTag>();

			var xmlNode = doc.SelectSingleNode(string.Format("/Project/{0}", ProgramInfosNode));

			if (xmlNode != null)
			{
				foreach (XmlNode childNode in xmlNode.ChildNodes)
				{
					// Each ProgramInfo child must carry License and Version attributes, and a node
					// without them throws.
					var programInfoTag = new ProgramInfoTag(
						childNode.Attributes[LicenseAttribute].InnerText,
						childNode.Attributes[VersionAttribute].InnerText);
					ProgramInfoTags.Add(programInfoTag);
				}
			}
		}

		public void WriteProgramInfoTags(XmlDocument doc)
		{
			var programInfosNode = doc.CreateElement(ProgramInfosNode);
			// Appends to the document element, so the Project root must already exist when this is
			// called.
			var programInfosXmlNode = doc.DocumentElement.AppendChild(programInfosNode);

			foreach (var programInfoTag in ProgramInfoTags)
			{
				var programInfoTagNode = doc.CreateElement(ProgramInfoTag);
				programInfoTagNode.SetAttribute(LicenseAttribute, programInfoTag.LicenceAttribute);
				programInfoTagNode.SetAttribute(VersionAttribute, programInfoTag.VersionAttribute);
				programInfosXmlNode.AppendChild(programInfoTagNode);
			}
		}

		public void ActualizeProgramInfoTags()
		{
			var newProgramInfoTags = new List<ProgramInfoTag>();

			var firstProgramInfoTag = ProgramInfoTags.FirstOrDefault();
			var newProgramInfoTag = new ProgramInfoTag();

			// Uses ProgramInfoTag's == operator, so with an empty list (first tag null) the
			// current tag is always added. Saving twice with the same license and version adds it
			// only once.
			if (firstProgramInfoTag != newProgramInfoTag)
				newProgramInfoTags.Add(newProgramInfoTag);

			newProgramInfoTags.AddRange(ProgramInfoTags);

			ProgramInfoTags = newProgramInfoTags;
		}
	}
}
