/*
 * Loads the component infos XML once into a dictionary keyed by component id and answers lookups
 * limited to one trade. ComponentInfosFile must be set before the first access to Instance,
 * because the instance is built lazily on that access and then cached in a static field. Later
 * changes of the path have no effect. Each Component element becomes a component whose connections
 * carry the layer names they are drawn on.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CalHydraConnect.Services.Extensions;
using Talrovel.Api.CalHydra;

namespace CalHydraConnect.Services.Contracts.Components.Talrovel
{
    /// <summary>
    /// The Talrovel components with their connections, read from the component infos file that the
    /// product-to-component tool writes (ComponentInfos.xml).
    /// </summary>
    public class TalrovelComponentsRetriever
    {
        private static TalrovelComponentsRetriever _instance;
        private readonly Dictionary<string, TalrovelComponent> _components;

        private TalrovelComponentsRetriever(string componentInfosFile)
        {
            // A missing file yields an empty dictionary, so every lookup returns null. With
            // duplicate ids, the first element in file order is kept.
            _components = File.Exists(componentInfosFile)
                ? XDocument.Load(componentInfosFile).Root.Elements("Component").Select(ReadComponent).GroupBy(c => c.Id).ToDictionary(g => g.Key, g => g.First())
                : new Dictionary<string, TalrovelComponent>();
        }

        public static string ComponentInfosFile { private get; set; }

        public static TalrovelComponentsRetriever Instance => _instance ??= new TalrovelComponentsRetriever(ComponentInfosFile);

        /// <summary>
        /// The component with the id, when it has a connection on a layer of the trade; else null.
        /// </summary>
        public TalrovelComponent TryGetComponent(CalHydraTrade trade, string componentId)
        {
            // The null check comes first because Dictionary.TryGetValue throws on a null key.
            if (componentId == null || !_components.TryGetValue(componentId, out var component))
                return null;

            // A component whose only connection lists DEND_VL is returned for Heating but gives
            // null for PotableWater.
            return component.Connections.Any(c => trade.IsAnyLayerSupported(c.Layers)) ? component : null;
        }

        private static TalrovelComponent ReadComponent(XElement component)
        {
            // Missing Symbol, Connections or Layers elements give empty arrays instead of null, so
            // Connections and Layers are never null for components read here.
            var connections = component.Element("Symbol")?.Element("Connections")?.Elements("Connection")
                .Select(c => new TalrovelComponentConnection((string)c.Attribute("Id"),
                    c.Element("Layers")?.Elements("Layer").Select(l => l.Value).ToArray() ?? new string[0]))
                .ToArray() ?? new TalrovelComponentConnection[0];

            return new TalrovelComponent((string)component.Attribute("Id"), (string)component.Attribute("Name"), connections);
        }
    }

    public class TalrovelComponent
    {
        public TalrovelComponent(string id, string name, TalrovelComponentConnection[] connections)
        {
            Id = id;
            Name = name;
            Connections = connections;
        }

        public string Id { get; }

        public string Name { get; }

        public TalrovelComponentConnection[] Connections { get; }
    }

    public class TalrovelComponentConnection
    {
        public TalrovelComponentConnection(string id, string[] layers)
        {
            Id = id;
            Layers = layers;
        }

        public string Id { get; }

        public string[] Layers { get; }
    }
}
