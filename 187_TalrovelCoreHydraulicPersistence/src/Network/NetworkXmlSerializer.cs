/*
 * Writes a pipe network to an XML file and rebuilds it from one, using XmlSerializer on the
 * `network` type. Loading first creates all nodes, then the components, whose connections are
 * resolved to those nodes by id. It then restores the products of components that have a fixed
 * product, turns the sections into TeilstreckenMerkmale and adds the network results.
 * Characteristics are stored as property sets carrying a data block type name, a version and
 * values written as invariant-culture strings. Loading finds the block type from the name and
 * version and converts each string back to the property's type. Saving builds the components,
 * nodes, sections and results in memory before the file is opened.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Persistence.Services;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Network
{
    public class NetworkXmlSerializer
    {
        private readonly IBauteilFactory _bauteilFactory;
        private readonly ProduktWiederherstellungsService _produktWiederherstellungsService;
        private readonly BauteilMapper _bauteilMapper;
        /// <summary>
        /// The repository from this delegate is only used to copy symbol library properties while
        /// loading; saving uses _bauteilRepository to look up component kinds.
        /// </summary>
        private readonly Func<Talrovel.Core.BauteilLibrary.Contracts.IComponentRepository> _bauteilRepositoryFunc;
        private readonly IDataBlockTypeMapping _dataBlockTypeMapping;
        private readonly Talrovel.Core.BauteilLibrary.Contracts.IComponentRepository _bauteilRepository;

        public NetworkXmlSerializer(IBauteilFactory bauteilFactory,
                                    ProduktWiederherstellungsService produktWiederherstellungsService,
                                    BauteilMapper bauteilMapper,
                                    Func<Talrovel.Core.BauteilLibrary.Contracts.IComponentRepository> bauteilRepositoryFunc,
                                    IDataBlockTypeMapping dataBlockTypeMapping,
                                    Talrovel.Core.BauteilLibrary.Contracts.IComponentRepository bauteilRepository)
        {
            _bauteilFactory = bauteilFactory;
            _produktWiederherstellungsService = produktWiederherstellungsService;
            _bauteilMapper = bauteilMapper;
            _bauteilRepositoryFunc = bauteilRepositoryFunc;
            _dataBlockTypeMapping = dataBlockTypeMapping;
            _bauteilRepository = bauteilRepository;
        }

        /// <summary>
        /// Computed once when the class is first used, from the assemblies loaded at that moment
        /// that carry BauteilAssemblyAttribute. From those, it takes every type marked with
        /// BauteilRegistrationAttribute. Loading matches persisted component types against the
        /// simple names of these types.
        /// </summary>
        private static readonly Type[] BauteilTypes = AppDomain.CurrentDomain.GetAssemblies()
                                                               .Select(assembly => new { assembly, attribute = assembly.GetCustomAttributes(typeof(BauteilAssemblyAttribute), false).SingleOrDefault() })
                                                               .Where(a => a.attribute != null)
                                                               .Select(a => a.assembly)
                                                               .SelectMany(d => d.GetTypes())
                                                               .Where(t => t.GetCustomAttributes(typeof(BauteilRegistrationAttribute), false).Any())
                                                               .ToArray();

        /// <summary>
        /// Returns the section characteristics read from the file, each tagged with its section id.
        /// Nodes and components are added to targetNetwork itself.
        /// </summary>
        public TeilstreckenMerkmale[] LoadNetwork(string filename, IMutablePipeNetwork targetNetwork, string gewerkId)
        {
            network serializableNetwork;

            var serializer = new XmlSerializer(typeof(network));
            using (var fs = new XmlTextReader(filename))
            {
                // DTD processing is prohibited, so a file that contains a DTD fails to deserialize
                // instead of having it processed.
                fs.DtdProcessing = DtdProcessing.Prohibit;
                serializableNetwork = (network)serializer.Deserialize(fs);
            }

            foreach (var node in serializableNetwork.nodes)
            {
                // The medium text must name a Medium member exactly, otherwise Enum.Parse throws
                // and loading stops.
                targetNetwork.CreateNode(node.id, new System.Windows.Media.Media3D.Point3D(node.x, node.y, node.z), (Medium)Enum.Parse(typeof(Medium), node.medium));
            }

            foreach (var component in serializableNetwork.components)
            {
                // Components come after all nodes because their connections look up nodes by id.
                ErzeugeBauteil(targetNetwork, component, gewerkId);
            }

            IBauteilMitFixemProdukt[] bauteileMitFixemProdukt = targetNetwork.Bauteile.OfType<IBauteilMitFixemProdukt>().ToArray();
            // Products are restored only after every component exists in the network.
            _produktWiederherstellungsService.SetzeProdukte(bauteileMitFixemProdukt);

            var teilstreckenMerkmale = serializableNetwork.sections.Select(s => WithTeilstreckenId(s.id, (TeilstreckenMerkmale)GetObjectFromProperties(s.properties))).ToArray();

            // The results list may be missing or empty in the file, and then no results are added.
            if (serializableNetwork.results != null && serializableNetwork.results.Any())
            {
                foreach (var result in serializableNetwork.results)
                {
                    var netzwerkErgebnis = (INetzwerkErgebnis)GetObjectFromProperties(result);
                    targetNetwork.AddErgebnis(netzwerkErgebnis);
                }
            }

            return teilstreckenMerkmale;
        }

        private static TeilstreckenMerkmale WithTeilstreckenId(string teilstreckenId, TeilstreckenMerkmale merkmale)
        {
            merkmale.TeilstreckenId = teilstreckenId;
            return merkmale;
        }

        /// <summary>
        /// Any failure is rethrown with the persisted component id in the message and the original
        /// exception as inner exception. This covers an unknown or ambiguous type name, a
        /// connection problem or mismatching characteristics.
        /// </summary>
        private void ErzeugeBauteil(IMutablePipeNetwork targetNetwork, component persistiertesBauteil, string gewerkId)
        {
            try
            {
                // Single throws when no registered type or more than one registered type has this
                // simple name.
                var type = BauteilTypes.Single(t => t.Name == persistiertesBauteil.type);
                
                var persistierteAnschlüsse = persistiertesBauteil.connections.ToArray();

                var erzeugtesBauteil = _bauteilFactory.CreateBauteilOfType(type, persistiertesBauteil.symbolId, persistiertesBauteil.displayname, persistiertesBauteil.id,
                                                                           persistierteAnschlüsse.Length);

                // Each connection of the new component is matched by its name to a persisted
                // connection. A connection that was not saved gets a null node.
                var connectedNodes = erzeugtesBauteil.Anschlüsse.Select(anschluss => GetNodeVonAnschluss(targetNetwork, persistierteAnschlüsse, anschluss.Name)).ToArray();

                targetNetwork.AddObject(erzeugtesBauteil, connectedNodes);

                // This reads each connection's Node, so it runs after AddObject has received the
                // connected nodes.
                SetzeBauteilMedium(erzeugtesBauteil, persistiertesBauteil);

                if (persistiertesBauteil.properties != null)
                {
                    var merkmale = (BauteilMerkmale)GetObjectFromProperties(persistiertesBauteil.properties);
                    // The loaded characteristics must have exactly the runtime type the factory
                    // gave the component, otherwise loading of this component fails.
                    if (merkmale.GetType() == erzeugtesBauteil.Merkmale.GetType())
                    {
                        erzeugtesBauteil.Merkmale = merkmale;
                    }
                    else
                    {
                        throw new Exception("BauteilMerkmale konnten nicht migriert werden: '" + persistiertesBauteil.displayname + "' - " + persistiertesBauteil.id);
                    }
                }

                // SymbolBibliothek
                if (!String.IsNullOrEmpty(erzeugtesBauteil.BauteilSymbolId))
                {
                    // The repository is fetched anew on each call. The symbol library values are
                    // applied after the loaded characteristics, onto the same Merkmale object.
                    _bauteilRepositoryFunc().CopySymbolPropertiesToMerkmale(erzeugtesBauteil.Merkmale, new Talrovel.Core.BauteilLibrary.Model.ComponentId(erzeugtesBauteil.BauteilSymbolId),
                                                                            erzeugtesBauteil.HauptBauteil.ObjectId
                        );
                }
            }
            catch (Exception e)
            {
                throw new Exception("Fehler beim laden von Bauteil '" + persistiertesBauteil.id + "', Fehlerbeschreibung: '" + e.Message + "'", e);
            }
        }

        /// <summary>
        /// Turns a persisted property set into a domain object. The version string, for example
        /// "6.0", gives major 6 and minor 0, which together with the type name select the data
        /// block type. A new block is filled with the values found in the file and then mapped to
        /// an object.
        /// </summary>
        private object GetObjectFromProperties(properties properties)
        {
            var version = new Version(properties.version);
            var dataBlock = (DataBlock)Activator.CreateInstance(DataBlockRegistry.GetDataBlockType(version.Major, version.Minor, properties.type));

            if (properties.property != null)
            {
                // Properties missing from the file keep the value of the new block, which matches
                // how saving skips null values.
                foreach (PropertyDefinition propertyDefinition in dataBlock.PropertyDefinitions)
                {
                    var propertyName = propertyDefinition.Name;
                    // SingleOrDefault throws if the file contains the same property id twice.
                    var foundProperty = properties.property.SingleOrDefault(m => m.id == propertyName);

                    if (foundProperty != null)
                    {
                        // For a nullable property the value is converted to its underlying type,
                        // for example "1.5" to 1.5 as double for a double? property.
                        var type = Nullable.GetUnderlyingType(propertyDefinition.Type) ?? propertyDefinition.Type;
                        dataBlock[propertyName] = Convert.ChangeType(foundProperty.value, type, CultureInfo.InvariantCulture);
                    }
                }
            }

            return _bauteilMapper.GetObjectFromDataBlock(dataBlock);
        }

        /// <summary>
        /// Sets a medium only on connections that still have medium 0 and are attached to a node.
        /// The medium is taken from the persisted connection with the same node id. It goes to the
        /// fitted part when that part has its own medium, otherwise to the connection.
        /// </summary>
        private static void SetzeBauteilMedium(IRohrnetzBauteil bauteil, component persistiertesBauteil)
        {
            foreach (var anschluss in bauteil.Anschlüsse)
            {
                if (anschluss.Medium == 0 && anschluss.Node != null)
                {
                    // Single requires exactly one persisted connection of this component to point
                    // at the node, otherwise it throws.
                    var medium = (Medium)Enum.Parse(typeof(Medium), persistiertesBauteil.connections.Single(a => a.nodeId == anschluss.Node.NodeId).medium);
                    var mediumBauteil = anschluss.Einbauteil as IMediumBauteil;
                    if (mediumBauteil != null)
                    {
                        mediumBauteil.Medium = medium;
                    }
                    else
                    {
                        anschluss.Medium = medium;
                    }
                }
            }
        }

        private static NetworkNode GetNodeVonAnschluss(IPipeNetwork targetNetwork, IEnumerable<connection> persistierteAnschlüsse, string anschlussId)
        {
            var connection = persistierteAnschlüsse.SingleOrDefault(a => a.id == anschlussId);

            // Null tells the network that this connection is not attached, which matches saving
            // only connections that have a node.
            return connection == null ? null : targetNetwork.GetNode(connection.nodeId);
        }

        public void SaveNetwork(IPipeNetwork netzwerk, TeilstreckenMerkmale[] teilstreckenMerkmale, string filename)
        {
            // All four parts are built before the writer opens the file, so an exception while
            // building them leaves any existing file unchanged.
            var serializableNetwork = new network
                                      {
                                          components = GetBauteile(netzwerk),
                                          nodes = GetKnotens(netzwerk),
                                          sections = GetTeilstrecken(teilstreckenMerkmale),
                                          results = GetNetzwerkProperties(netzwerk)
                                      };

            var serializer = new XmlSerializer(typeof(network));
            using (var fs = new XmlTextWriter(filename, Encoding.UTF8))
            {
                // Indentation only takes effect together with Formatting.Indented, which gives
                // five spaces per nesting level.
                fs.Indentation = 5;
                fs.Formatting = Formatting.Indented;
                serializer.Serialize(fs, serializableNetwork);
            }
        }

        /// <summary>
        /// Every network result must have the runtime type name "RückstauEbeneErfassungsDaten",
        /// otherwise a NotImplementedException is thrown and saving stops.
        /// </summary>
        private properties[] GetNetzwerkProperties(IPipeNetwork netzwerk)
        {
            var result = new List<properties>();

            foreach (INetzwerkErgebnis netzwerkErgebnis in netzwerk.NetzwerkErgebnisse)
            {
                if (netzwerkErgebnis.GetType().Name != "RückstauEbeneErfassungsDaten")
                {
                    throw new NotImplementedException($"Interner Fehler: Der Typ '{netzwerkErgebnis.GetType().Name}' wird vom 'NetworkXmlSerializer' noch nicht unterstützt.");
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Fills the given data block from the result and writes it as a property set. Null values
        /// are left out, so on loading those properties keep the block's own value.
        /// </summary>
        private properties GetNetzwerkErgebnis(INetzwerkErgebnis ergebnis, DataBlock dataBlock)
        {
            _bauteilMapper.AssignObjectToDataBlock(ergebnis, dataBlock);

            var persistedNetzwerkErgebnis = new properties
                                            {
                                                type = dataBlock.Definition.Name,
                                                version = dataBlock.Definition.Version.ToString()
                                            };

            var result = new List<property>();

            foreach (KeyValuePair<string, object> valuePair in dataBlock.Values)
            {
                if(valuePair.Value == null)
                    continue;
                result.Add(new property
                           {
                               id = valuePair.Key,
                               value = Convert.ToString(valuePair.Value, CultureInfo.InvariantCulture)
                           });
            }

            persistedNetzwerkErgebnis.property = result.ToArray();

            return persistedNetzwerkErgebnis;
        }

        private section[] GetTeilstrecken(TeilstreckenMerkmale[] teilstreckenMerkmale)
        {
            var result = new List<section>();

            foreach (var teilstreckenMerkmal in teilstreckenMerkmale)
            {
                // Sections are always written with the 6.0 section block, so the version read back
                // selects that block type from the registry.
                var merkmaleDataBlock = new DataBlockTeilstreckenMerkmale_6_0();

                _bauteilMapper.AssignObjectToDataBlock(teilstreckenMerkmal, merkmaleDataBlock);

                var persisitertesBauteilMerkmale = new properties
                                                   {
                                                       type = merkmaleDataBlock.Definition.Name,
                                                       version = merkmaleDataBlock.Definition.Version.ToString()
                                                   };

                var merkmaleProperties = new List<property>();

                foreach (KeyValuePair<string, object> valuePair in merkmaleDataBlock.Values)
                {
                    // Null values are left out here, as for components and results.
                    if(valuePair.Value == null)
                        continue;
                    merkmaleProperties.Add(new property
                                           {
                                               id = valuePair.Key,
                                               value = Convert.ToString(valuePair.Value, CultureInfo.InvariantCulture)
                                           });
                }

                persisitertesBauteilMerkmale.property = merkmaleProperties.ToArray();

                result.Add(new section
                           {
                               id = teilstreckenMerkmal.TeilstreckenId,
                               properties = persisitertesBauteilMerkmale
                           });
            }

            return result.ToArray();
        }

        /// <summary>
        /// Every node needs a position, because reading Position.Value throws when it is null.
        /// </summary>
        private static node[] GetKnotens(IPipeNetwork trinkwasserNetzwerk)
        {
            var result = new List<node>();
            result.AddRange(trinkwasserNetzwerk.Nodes.Select(node => new node
                                                                      {
                                                                          id = node.NodeId,
                                                                          medium = node.Medium.ToString(),
                                                                          x = node.Position.Value.X,
                                                                          y = node.Position.Value.Y,
                                                                          z = node.Position.Value.Z
                                                                      }));
            return result.ToArray();
        }

        private component[] GetBauteile(IPipeNetwork trinkwasserNetzwerk)
        {
            var result = new List<component>();
            // Each component must be a RohrnetzBauteil, otherwise the cast in the loop throws.
            foreach (RohrnetzBauteil bauteil in trinkwasserNetzwerk.Bauteile)
            {
                var persistiertesBauteil = new component
                                           {
                                               id = bauteil.ObjectId,
                                               type = bauteil.GetType().Name,
                                               displayname = bauteil.DisplayName,
                                               symbolId = bauteil.BauteilSymbolId
                                           };
                var connections = new List<connection>();
                foreach (var anschluss in bauteil.Anschlüsse)
                {
                    // Connections without a node are not written, and loading gives them a null
                    // node again.
                    if (anschluss.Node != null)
                    {
                        connections.Add(new connection
                                        {
                                            id = anschluss.Name,
                                            nodeId = anschluss.Node.NodeId,
                                            medium = anschluss.Medium.ToString()
                                        });
                    }
                }

                persistiertesBauteil.connections = connections.ToArray();

                if (bauteil.Merkmale != null)
                {
                    // Components with symbol id "PipeSegment" are saved without characteristics.
                    if (bauteil.BauteilSymbolId != "PipeSegment") 
                    {
                        try
                        {
                            // The block type comes from the symbol id, or from the branch shape
                            // when there is no symbol id.
                            var dataBlock = (DataBlock)Activator.CreateInstance(GetDataBlockType(bauteil));
                            _bauteilMapper.AssignObjectToDataBlock(bauteil.Merkmale, dataBlock);
                            var persisitertesBauteilMerkmale = new properties
                                                               {
                                                                   type = dataBlock.Definition.Name,
                                                                   version = dataBlock.Definition.Version.ToString()
                                                               };

                            var merkmaleProperties = new List<property>();

                            foreach (KeyValuePair<string, object> valuePair in dataBlock.Values)
                            {
                                if(valuePair.Value == null)
                                    continue;
                                merkmaleProperties.Add(new property
                                                       {
                                                           id = valuePair.Key,
                                                           value = Convert.ToString(valuePair.Value, CultureInfo.InvariantCulture)
                                                       });
                            }

                            persisitertesBauteilMerkmale.property = merkmaleProperties.ToArray();

                            persistiertesBauteil.properties = persisitertesBauteilMerkmale;
                        }
                        catch (Exception e)
                        {
                            // A failure here is only written to the console. The component is then
                            // saved without properties, so after loading it keeps the
                            // characteristics the factory created.
                            Console.WriteLine(e);
                        }
                    }
                }

                result.Add(persistiertesBauteil);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Without a symbol id, a four-connection branch uses the cross piece block and every other
        /// component uses the T-piece block. With a symbol id, the component kind from the
        /// repository is mapped to a block type.
        /// </summary>
        private Type GetDataBlockType(RohrnetzBauteil rohrnetzBauteil)
        {
            if (rohrnetzBauteil.BauteilSymbolId == null) 
            {
                switch (rohrnetzBauteil) 
                {
                    case VerzweigungMit4Anschlüssen _: return typeof(DataBlockKreuzStückMerkmale_1_0);
                    default: return typeof(DataBlockTstückMerkmale_2_0);
                }
            }
            
            var cp =  _bauteilRepository.GetComponent(new BauteilLibrary.Model.ComponentId(rohrnetzBauteil.BauteilSymbolId));
            return _dataBlockTypeMapping.GetDataBlockType(cp.ComponentKind);
        }
    }
}
