/*
 * Writes and reads the tap-flushing results (LorrivanSimulationResultContainer) as XML with the
 * DataContractSerializer, over the serializable types of the simulation, its contract and its
 * network. 257's ObjectSerializer (286's LorrivanNetworkSerializer) does not fit: it writes public
 * properties by their declared type, so an IEnumerable holding an array is walked as an object
 * whose SyncRoot is itself (the stack overflows), and it rebuilds objects through constructors
 * only, which loses what 103 and the simulation set afterwards (the containers' results, the
 * steps' numbers and durations, the sections' flushed volumes). Written from the DPNI
 * drinking-water trade's calls (103).
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Result;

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
            using (var reader = XmlReader.Create(fileName))
            {
                return (LorrivanSimulationResultContainer)CreateSerializer().ReadObject(reader);
            }
        }

        public void Save(LorrivanSimulationResultContainer container, string fileName)
        {
            using (var writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
            {
                CreateSerializer().WriteObject(writer, container);
            }
        }

        private static DataContractSerializer CreateSerializer()
        {
            var types = typeof(LorrivanSimulationResultContainer).Assembly.GetTypes()
                .Concat(typeof(ISimulationResult).Assembly.GetTypes())
                .Concat(typeof(NetworkRoot).Assembly.GetTypes())
                .Where(t => !t.ContainsGenericParameters && t.GetCustomAttributes(typeof(SerializableAttribute), false).Any())
                // the runtime types behind the results' IEnumerable and IReadOnlyDictionary members
                .Concat(new[] { typeof(FlushingStepResult[]), typeof(SectionResult[]), typeof(EndpointResult[]), typeof(Dictionary<PartId, TemperatureCurvePoint[]>) });
            // Results of several strategies share one network, and they stay one when read back.
            return new DataContractSerializer(typeof(LorrivanSimulationResultContainer), types, int.MaxValue, false, true, null);
        }
    }
}
