using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Talrovel.Common.PinkPersistence.XML
{
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [DebuggerDisplay("id={id}, type={type}")]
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
            isNullField = false;
        }

        [XmlElement("field")]
        public pinkObject[] field
        {
            get => fieldField;
            set => fieldField = value;
        }

        [XmlAttribute]
        public string id
        {
            get => idField;
            set => idField = value;
        }

        [XmlAttribute]
        public string serializer
        {
            get => serializerField;
            set => serializerField = value;
        }

        [XmlAttribute]
        public string type
        {
            get => typeField;
            set => typeField = value;
        }

        [XmlAttribute]
        public string value
        {
            get => valueField;
            set => valueField = value;
        }

        [XmlAttribute(DataType = "integer")]
        public string reference
        {
            get => referenceField;
            set => referenceField = value;
        }

        [DefaultValue(false)]
        [XmlAttribute]
        public bool isNull
        {
            get => isNullField;
            set => isNullField = value;
        }
    }
}
