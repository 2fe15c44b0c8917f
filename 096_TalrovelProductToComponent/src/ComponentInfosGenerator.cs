/*
 * Turns a component repository into a serializable ComponentInfos tree with one Component per kept
 * repository entry, each carrying its trades, their products and the connection points of its
 * symbol. Create reads the repository once and builds the whole result in memory. Each trade's
 * products come from the product series of the component's product information, and its
 * connections come from a single chosen graphic of its symbol. The generator keeps no state
 * between calls, so one instance can be reused or discarded.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.ProductToComponent
{
    class ComponentInfosGenerator
    {
        /// <summary>
        /// Returns a new ComponentInfos whose Components follow the repository's enumeration order,
        /// minus skipped entries; an empty repository gives an empty Components array.
        /// </summary>
        public ComponentInfos.ComponentInfos Create(IComponentRepository bauteilLibrary)
        {
            var componentList = new List<ComponentInfos.Component>();

            foreach (var bauteil in bauteilLibrary.Components)
            {
                // Any component whose Id text contains _CLASSIC anywhere is left out of the output
                // entirely, with no trades or connections recorded for it.
                if (bauteil.Id.ToString().Contains("_CLASSIC"))
                    continue;

                var productSeries = bauteil.ComponentProductInformation.GetGewerkProduktfolgenGruppen();
                var tradeList = new List<ComponentInfos.Trade>();
                foreach (var entry in productSeries)
                {
                    string gewerk = entry.Key;

                    // Flattens every product of every product series in this trade into one
                    // sequence of links, then Distinct drops repeats, so a product listed in two
                    // series appears once.
                    var datanormLinks =
                        entry.Value.Produktfolgen.SelectMany(pf => pf.Produkte).Select(p => p.DatanormLink).Distinct().ToArray();

                    string category = bauteil.ComponentProductInformation.GetKategorie(gewerk);
                    var trade = new ComponentInfos.Trade
                    {
                        Id = gewerk,
                        Category = category,
                        Products = datanormLinks.Select(l => new ComponentInfos.Product { ManufacturerId = l.HerstellerId, ArticleId = l.ArtikelId }).ToArray()
                    };
                    tradeList.Add(trade);
                }

                // Starts as an empty array so that a component without a usable symbol still gets
                // a Connections element, just with no items.
                var connections = new ComponentInfos.Connections { Items = Array.Empty<ComponentInfos.Connection>() };
                // Prefers the graphic whose Id is schema in any letter case, via ToLower, and
                // otherwise falls back to the first graphic; the result is null when there is no
                // symbol or the symbol has no graphics.
                var symbol = bauteil.Symbol?.Graphics.FirstOrDefault(g => g.Id.ToLower() == "schema") ?? bauteil.Symbol?.Graphics.FirstOrDefault();
                if (symbol != null)
                {
                    var connectionList = new List<ComponentInfos.Connection>();
                    foreach (Connection bauteilConnection in symbol.Elements.OfType<Connection>().ToArray())
                    {
                        var connection = new ComponentInfos.Connection
                        {
                            Id = bauteilConnection.Id,
                            Name = bauteilConnection.Name,
                            Type = (ComponentInfos.ConnectionType)Enum.Parse(typeof(ComponentInfos.ConnectionType), bauteilConnection.Type.ToString()),
                            Layers = bauteilConnection.Layers.ToArray()
                        };
                        connectionList.Add(connection);
                    }
                    connections.Items = connectionList.ToArray();
                }
                var component = new ComponentInfos.Component
                {
                    Name = bauteil.Name,
                    Id = bauteil.Id.ToString(),
                    Symbol = 
                    new ComponentInfos.Symbol
                    {
                        Layers = bauteil.Symbol?.Layers.ToArray() ?? Array.Empty<string>(),
                        Connections = connections,
                        Visible = bauteil.Symbol?.Visible ?? true
                    },
                    Trades = tradeList.ToArray()
                };
                componentList.Add(component);
            }

            var fireAlarmInfos = new ComponentInfos.ComponentInfos
            {
                Components = componentList.ToArray()
            };

            return fireAlarmInfos;
        }
    }
}
