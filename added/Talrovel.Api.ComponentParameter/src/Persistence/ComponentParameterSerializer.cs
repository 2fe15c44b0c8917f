/*
 * Turns a ParameterList into XML text or a file and back, with the serializable public types of this
 * assembly, in the way CalculationResultSerializer does for calculation results.
 */
using System;
using System.Linq;
using System.Xml;
using Talrovel.Common.XmlSerialization;

namespace Talrovel.Api.ComponentParameter.Persistence
{
    public class ComponentParameterSerializer
    {
        private readonly ObjectSerializer _objectSerializer;

        public ComponentParameterSerializer()
        {
            // Every exported type of this assembly marked [Serializable] is handed to the
            // serializer, so a new parameter class needs both the attribute and public visibility
            // to appear in this list.
            var serializableTypes = typeof(ParameterList).Assembly.GetExportedTypes()
                .Where(t => t.GetCustomAttributes(typeof(SerializableAttribute), true).Any()).ToArray();
            _objectSerializer = new ObjectSerializer(serializableTypes);
        }

        public string SaveToXml(ParameterList parameterList)
        {
            // OuterXml returns the whole document as one string, the same text that LoadFromXml
            // reads back.
            return _objectSerializer.SerializeObjectToXmlDocument(parameterList).OuterXml;
        }

        public void Save(ParameterList parameterList, string filename)
        {
            _objectSerializer.SerializeObjectToXmlDocument(parameterList).Save(filename);
        }

        public ParameterList Load(string filename)
        {
            // Setting XmlResolver to null keeps the document from resolving external entities or
            // DTDs while the file loads.
            var xmlDocument = new XmlDocument { XmlResolver = null };
            xmlDocument.Load(filename);
            return _objectSerializer.DeserializeXmlDocumentObject<ParameterList>(xmlDocument);
        }

        public ParameterList LoadFromXml(string xml)
        {
            var xmlDocument = new XmlDocument { XmlResolver = null };
            // Load and LoadFromXml pass the parsed document to the same deserializer and differ
            // only in whether the XML comes from a file or a string.
            xmlDocument.LoadXml(xml);
            return _objectSerializer.DeserializeXmlDocumentObject<ParameterList>(xmlDocument);
        }
    }
}
