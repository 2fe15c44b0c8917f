/*
 * Writes and reads the tap-flushing results (LorrivanSimulationResultContainer) as XML through
 * 257's ObjectSerializer, over the serializable types of the simulation, its contract and its
 * network, as 286's LorrivanNetworkSerializer does for a network. Written from the DPNI
 * drinking-water trade's calls (103).
 */
using System;
using System.IO;
using System.Xml;
using Talrovel.Common.XmlSerialization;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Network;

namespace Talrovel.Lorrivan.Simulation.Persistence
{
    public class LorrivanSimulationResultPersistor
    {
        /// <param name="persistencePath">Ordner der Persistenz-Dateien der Anwendung.</param>
        public LorrivanSimulationResultPersistor(string persistencePath)
        {
            PersistencePath = persistencePath;
        }

        public string PersistencePath { get; }

        public LorrivanSimulationResultContainer Load(string fileName)
        {
            var xmlDocument = new XmlDocument();
            using (var reader = new XmlTextReader(fileName))
            {
                reader.XmlResolver = null;
                xmlDocument.Load(reader);
            }
            return CreateObjectSerializer().DeserializeXmlDocumentObject<LorrivanSimulationResultContainer>(xmlDocument);
        }

        public void Save(LorrivanSimulationResultContainer container, string fileName)
        {
            CreateObjectSerializer().SerializeObjectToXmlDocument(container).Save(fileName);
        }

        private static ObjectSerializer CreateObjectSerializer()
        {
            var types = typeof(LorrivanSimulationResultContainer).Assembly.GetTypes()
                .Concat(typeof(ISimulationResult).Assembly.GetTypes())
                .Concat(typeof(NetworkRoot).Assembly.GetTypes())
                .Concat(typeof(Talrovel.Common.Domaintypes.Geometrie.Volumen).Assembly.GetTypes())
                .Where(t => t.GetCustomAttributes(typeof(SerializableAttribute), false).Any())
                .Distinct()
                .ToArray();
            return new ObjectSerializer(types);
        }
    }
}
