/*
 * Loads an XML file into a private document and lets DataBlockXmlDocumentSerializer read it, or
 * has that serializer build the document and then saves it over the file. Both directions share
 * one document, so whichever load or serialize ran last decides its content.
 */
using System.Collections.Generic;
using System.Xml;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Exceptions;

namespace Talrovel.Core.IronPersistence.Serializer
{
    public class DataBlockXmlFileSerializer : IDataBlockSerializer
    {
        private readonly string _filename;
        private readonly DataBlockXmlDocumentSerializer _dataBlockXmlDocumentSerializer;

        public DataBlockXmlFileSerializer(string filename)
        {
            _dataBlockXmlDocumentSerializer = new DataBlockXmlDocumentSerializer(new XmlDocument());
            _filename = filename;
        }

        public IDictionary<string, DataBlock> Deserialize()
        {
            _dataBlockXmlDocumentSerializer.Document.Load(_filename);

            return _dataBlockXmlDocumentSerializer.Deserialize();
        }

        public void Serialize(IDictionary<string, DataBlock> dataBlocks)
        {
            _dataBlockXmlDocumentSerializer.Serialize(dataBlocks);
            _dataBlockXmlDocumentSerializer.Document.Save(_filename);
        }
    }
}
