/*
 * Converts data blocks to and from XML text. Setting Input parses the text into a shared document
 * at once, so malformed XML throws at assignment. Serialize leaves its XML text in Output.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Exceptions;

namespace Talrovel.Core.IronPersistence.Serializer
{
    public class DataBlockXmlStringSerializer : IDataBlockSerializer
    {
        private readonly DataBlockXmlDocumentSerializer _dataBlockXmlDocumentSerializer;
        private string _input;
        public string Input
        {
            get { return _input; }
            set
            {
                _input = value;
                _dataBlockXmlDocumentSerializer.Document.LoadXml(_input);
            }
        }
        public string Output { get; set; }

        public DataBlockXmlStringSerializer()
        {
            _dataBlockXmlDocumentSerializer = new DataBlockXmlDocumentSerializer(new XmlDocument());
        }

        public IDictionary<string, DataBlock> Deserialize()
        {
            // This checks only the Input text. The document being read is the shared one, which
            // any Serialize call since the last Input assignment has replaced with its own output.
            if (string.IsNullOrWhiteSpace(Input))
            {
                throw new IronPersistenceUnspecifiedException("Es wurde kein Input angegeben.");
            }

            return _dataBlockXmlDocumentSerializer.Deserialize();
        }

        public void Serialize(IDictionary<string, DataBlock> dataBlocks)
        {
            _dataBlockXmlDocumentSerializer.Serialize(dataBlocks);
            var builder = new StringBuilder();
            _dataBlockXmlDocumentSerializer.Document.Save(new StringWriter(builder));
            Output = builder.ToString();
        }
    }
}
