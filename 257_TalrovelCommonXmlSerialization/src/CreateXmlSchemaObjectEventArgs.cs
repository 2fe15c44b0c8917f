/*
 * Carries the data of one schema-object creation as read-only values: a name, a type and its
 * parent type, the created XmlSchemaAnnotated, and the XmlSchema it belongs to. All five are set
 * once in the constructor and never change.
 */
using System;
using System.Xml.Schema;

namespace Talrovel.Common.XmlSerialization
{
    public class CreateXmlSchemaObjectEventArgs : EventArgs
    {
        #region Properties

        public string Name { get; }
        public Type Type { get; }
        public Type ParentType { get; }
        public XmlSchemaAnnotated XmlSchemaAnnotated { get; }
        public XmlSchema XmlSchema { get; }

        #endregion Properties

        #region Construction

        public CreateXmlSchemaObjectEventArgs(string name, Type type, Type parentType, XmlSchemaAnnotated xmlSchemaAnnotated, XmlSchema xmlSchema)
        {
            Name = name;
            Type = type;
            ParentType = parentType;
            XmlSchemaAnnotated = xmlSchemaAnnotated;
            this.XmlSchema = xmlSchema;
        }

        #endregion Construction
    }
}
