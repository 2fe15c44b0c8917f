/*
 * Translates old product-series ids into new ids and group ids using an XML mapping file. The file
 * is read on the first access to Mappings, which TryGetNewId triggers, and the resulting
 * dictionary is then kept for all later lookups. Keys join the trade and the old id with a hyphen.
 */
using Talrovel.Core.Produktfolgen.Converter.Contracts;
using System.Collections.Generic;
using System.Xml;

namespace Talrovel.Core.Produktfolgen.Converter.Services
{
    public class ProduktfolgenIds4To5ConverterService : IProduktfolgenIds4To5ConverterService
    {
        private readonly string _mappingFilename;
        private Dictionary<string, ProductSeriesInformation> _mappings;
        public Dictionary<string, ProductSeriesInformation> Mappings => _mappings ?? (_mappings = CreateMappings());

        public ProduktfolgenIds4To5ConverterService(string mappingFilename)
        {
            _mappingFilename = mappingFilename;
        }

        public string TryGetNewId(string trade, bool isInsulationId, string oldId, out string productSeriesGroupId)
        {
            // For trade "A" and oldId "7" the key is "A-7", or "A-7-ins" for an insulation id; if
            // the key is not found, both the return value and productSeriesGroupId are null.
            var searchString = isInsulationId ? $"{trade}-{oldId}-ins" : $"{trade}-{oldId}";
            Mappings.TryGetValue(searchString, out var productSeriesInformation);
            productSeriesGroupId = productSeriesInformation?.ProductSeriesGroupId;
            return productSeriesInformation?.ProductSeriesId;
        }

        private Dictionary<string, ProductSeriesInformation> CreateMappings()
        {
            var mappingTable = new Dictionary<string, ProductSeriesInformation>();
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(_mappingFilename);
            // Each child of the root mappings element must have Gewerk, oldId and id elements,
            // while ProductSeriesGroupId may be absent, in which case the group id stays null.
            var mappingNodes = xmlDoc.SelectSingleNode("mappings").ChildNodes;
            foreach (XmlNode mappingNode in mappingNodes)
            {
                var oldTradeId = mappingNode["Gewerk"].InnerText;
                var searchId = $"{oldTradeId}-{mappingNode["oldId"].InnerText}";
                var productGroupId = mappingNode["ProductSeriesGroupId"]?.InnerText;
                var productSeriesInformation = new ProductSeriesInformation(mappingNode["id"].InnerText, productGroupId, oldTradeId);
                // Add throws on a repeated trade and old id pair, so the mapping file must not
                // list the same pair twice.
                mappingTable.Add(searchId, productSeriesInformation);
            }
            return mappingTable;
        }

        public class ProductSeriesInformation
        {
            public string ProductSeriesId { get; }
            public string ProductSeriesGroupId { get; }
            public string OldTradeId { get; }
            public ProductSeriesInformation(string productSeriesId, string productSeriesGroupId, string oldTradeId)
            {
                ProductSeriesId = productSeriesId;
                ProductSeriesGroupId = productSeriesGroupId;
                OldTradeId = oldTradeId;
            }
        }
    }
}
