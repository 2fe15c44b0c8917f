/*
 * Converts a NetworkRoot to and from XML, either through a file path or through an in-memory
 * XmlDocument. The file overloads only load or save around the XmlDocument overloads. Every call
 * builds a fresh ObjectSerializer over the [Serializable] types found in the assemblies that
 * define NetworkRoot and INetworkSection.
 */
using System;
using System.Linq;
using System.Xml;
using Talrovel.Common.XmlSerialization;
using Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Network.Persistence
{
    public static class LorrivanNetworkSerializer
    {
        public static NetworkRoot Deserialize(string fileName)
        {
            var xmlDocument = new XmlDocument();
            using (var reader = new XmlTextReader(fileName))
            {
                // With the resolver set to null, the reader does not fetch external DTDs or
                // entities that the file refers to while it loads.
                reader.XmlResolver = null;
                xmlDocument.Load(reader);
            }
            return Deserialize(xmlDocument);
        }

        public static NetworkRoot Deserialize(XmlDocument xmlDocument)
        {
            var serializer = CreateObjectSerializer();
            return serializer.DeserializeXmlDocumentObject<NetworkRoot>(xmlDocument);
        }

        public static void Serialize(NetworkRoot networkRoot, string fileName)
        {
            var xmlDocument = Serialize(networkRoot);
            xmlDocument.Save(fileName);
        }

        public static XmlDocument Serialize(NetworkRoot networkRoot)
        {
            var serializer = CreateObjectSerializer();
            return serializer.SerializeObjectToXmlDocument(networkRoot);
        }

        private static ObjectSerializer CreateObjectSerializer()
        {
            // The inherit flag is false, so a type is listed only if it carries [Serializable]
            // itself. Both assemblies are scanned again on every serializer creation.
            var domainTypesTypes = typeof(NetworkRoot).Assembly.GetTypes().Where(t => t.GetCustomAttributes(typeof(SerializableAttribute), false).Any());
            var domainServiceTypes = typeof(INetworkSection).Assembly.GetTypes().Where(t => t.GetCustomAttributes(typeof(SerializableAttribute), false).Any());

            var types = domainTypesTypes.Concat(domainServiceTypes).ToArray();

            var serializer = new ObjectSerializer(types);
            return serializer;
        }
    }
}
