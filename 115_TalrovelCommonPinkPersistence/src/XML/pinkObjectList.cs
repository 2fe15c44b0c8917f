using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Talrovel.Common.PinkPersistence.XML
{
    [GeneratedCode("xsd", "4.6.1055.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class pinkObjectList
    {
        private pinkObject[] objectField;
        private string formatNameField;
        private string versionField;

        [XmlElement("object")]
        public pinkObject[] @object
        {
            get => objectField;
            set => objectField = value;
        }

        [XmlAttribute]
        public string formatName
        {
            get => formatNameField;
            set => formatNameField = value;
        }

        [XmlAttribute]
        public string version
        {
            get => versionField;
            set => versionField = value;
        }
    }
}
