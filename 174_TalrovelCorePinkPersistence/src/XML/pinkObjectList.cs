using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Talrovel.Core.PinkPersistence.XML
{
	[GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class pinkObjectList
	{
		private pinkObject[] objectField;

		private string formatNameField;

		private string versionField;

		[XmlElementAttribute("object")]
		public pinkObject[] @object
		{
			get
			{
				return this.objectField;
			}

			set
			{
				this.objectField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string formatName
		{
			get
			{
				return this.formatNameField;
			}

			set
			{
				this.formatNameField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string version
		{
			get
			{
				return this.versionField;
			}

			set
			{
				this.versionField = value;
			}
		}
	}
}
