/*
 * Maps symbol ids to the ids of active product sequences. The map is built once from option
 * entries and is only read afterwards. A pipe-sequence lookup first turns a section type and
 * medium into a symbol id through the GetSymbolId extension. It then uses the same symbol lookup
 * that answers product-sequence queries.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Services.RohrFolgen
{
    public class AktiveRohrUndProduktfolgenRepository : IReadOnlyAktiveRohrfolgenRepository, IReadOnlyAktiveProduktfolgenRepository
    {
        private readonly IDictionary<string, string> _symbolToProduktfolgeMapping;

        public AktiveRohrUndProduktfolgenRepository(
            SymbolToProduktfolgeMappingOptionen[] symbolToProduktfolgeMappings)
        {
            // A later entry with the same SymbolId overwrites an earlier one. An entry whose
            // assignment throws is skipped, and construction goes on with the next entry.
            _symbolToProduktfolgeMapping = new Dictionary<string, string>();

            foreach (SymbolToProduktfolgeMappingOptionen symbolToProduktfolgeMapping in symbolToProduktfolgeMappings)
            {
                try
                {
                    _symbolToProduktfolgeMapping[symbolToProduktfolgeMapping.SymbolId] =
                        symbolToProduktfolgeMapping.ProduktfolgeId;
                }
                catch (Exception)
                {
                }
            }
        }

        public string GetAktiveRohrFolgeId(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            string symbolId = teilstreckenTyp.GetSymbolId(medium);
            return GetAktiveProduktFolgeId(symbolId);
        }

        public string GetAktiveProduktFolgeId(string symbolId)
        {
            // An unknown symbol id gives null instead of an exception, so callers must handle a
            // missing mapping.
            if (!_symbolToProduktfolgeMapping.ContainsKey(symbolId))
                return null;

            return _symbolToProduktfolgeMapping[symbolId];
        }
    }
}
