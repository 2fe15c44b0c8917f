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
	[DebuggerDisplayAttribute("id={id}, @type={@type}")]
	public class pinkObject
	{
		private pinkObject[] fieldField;

		private string idField;

		private string serializerField;

		private string typeField;

		private string valueField;

		private string referenceField;

		private bool isNullField;

		public pinkObject()
		{
			this.isNullField = false;
		}

		[XmlElementAttribute("field")]
		public pinkObject[] @field
		{
			get
			{
				return this.fieldField;
			}

			set
			{
				this.fieldField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string id
		{
			get
			{
				return this.idField;
			}

			set
			{
				this.idField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string serializer
		{
			get
			{
				return this.serializerField;
			}

			set
			{
				this.serializerField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string type
		{
			get
			{
				return this.typeField;
			}

			set
			{
				this.typeField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string value
		{
			get
			{
				return this.valueField;
			}

			set
			{
				this.valueField = value;
			}
		}

		[XmlAttributeAttribute(DataType = "integer")]
		public string reference
		{
			get
			{
				return this.referenceField;
			}

			set
			{
				this.referenceField = value;
			}
		}

		[XmlAttributeAttribute()]
		[DefaultValueAttribute(false)]
		public bool isNull
		{
			get
			{
				return this.isNullField;
			}

			set
			{
				this.isNullField = value;
			}
		}
	}
}
