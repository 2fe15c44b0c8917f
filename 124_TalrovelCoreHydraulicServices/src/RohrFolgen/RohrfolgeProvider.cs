using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.RohrConfiguration.Repositories;
using Talrovel.Core.Hydraulic.Services.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Products.Exceptions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.ProductSeries.Contracts;

namespace Talrovel.Core.Hydraulic.Services.RohrFolgen
{
    /// <summary>
    /// Pipe series of one trade: the series group is found by the symbol id of section type and
    /// medium, the active series comes from the options, hidden pipes are left out.
    /// </summary>
    public abstract class RohrfolgeProvider : IRohrfolgeProvider
    {
        public IReadOnlyAktiveRohrfolgenRepository AktiveRohrfolgenRepository { get; set; }
        public IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository { get; set; }
        public IRohrConfigurationRepository RohrConfigurationRepository { get; set; }

        /// <summary>
        /// The fixed series id wins over the active one; a series that the group does not hold
        /// throws ProduktFolgeNotFoundException.
        /// </summary>
        public Produktfolge GetRohrfolge(string festgelegteRohrfolgeId, TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            var symbolId = GetSymbolId(teilstreckenTyp, medium);
            var rohrfolgeId = festgelegteRohrfolgeId ?? GetDefaultRohrfolgeId(teilstreckenTyp, medium);
            var rohrfolge = ProduktfolgenGruppenRepository.TryGetProduktfolgenGruppe(symbolId)?.TryGetProduktfolge(rohrfolgeId);
            if (rohrfolge == null)
            {
                throw new ProduktFolgeNotFoundException(
                    $"Die Rohrfolge mit der ID '{rohrfolgeId}' ist für das Symbol '{symbolId}' nicht verfügbar.");
            }

            var produkte = rohrfolge.CreateOrderedDatanormLinks()
                .Where(link => !IstAusgeblendet(symbolId, rohrfolge.Id, link)).ToArray();
            return new Produktfolge(produkte, false, rohrfolge.Name, rohrfolge.Id);
        }

        public string GetDefaultRohrfolgeId(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            return AktiveRohrfolgenRepository.GetAktiveRohrFolgeId(teilstreckenTyp, medium);
        }

        public IEnumerable<IProduktfolge> GetRohrfolgen(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            var gruppe = ProduktfolgenGruppenRepository.TryGetProduktfolgenGruppe(GetSymbolId(teilstreckenTyp, medium));
            return gruppe != null ? gruppe.Produktfolgen : Enumerable.Empty<IProduktfolge>();
        }

        /// <summary>
        /// All series of the pipe groups, keyed by the group's symbol id.
        /// </summary>
        public IEnumerable<IGrouping<string, RohrfolgeMitRohrSymbol>> GetGruppierteRohrfolgenMitRohrSymbols()
        {
            return ProduktfolgenGruppenRepository.ProduktfolgenGruppen
                .Where(gruppe => IsRohrFolgeSymbolId(gruppe.Id))
                .SelectMany(gruppe => gruppe.Produktfolgen.Select(rohrfolge => new RohrfolgeMitRohrSymbol(gruppe.Id, rohrfolge)))
                .GroupBy(rohrfolge => rohrfolge.RohrSymbolId);
        }

        /// <summary>
        /// Null when no active series is set or the group does not hold it.
        /// </summary>
        public IProduktfolge GetDefaultRohrfolge(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            var defaultRohrfolgeId = GetDefaultRohrfolgeId(teilstreckenTyp, medium);
            return GetRohrfolgen(teilstreckenTyp, medium).FirstOrDefault(rohrfolge => rohrfolge.Id == defaultRohrfolgeId);
        }

        public virtual string GetSymbolId(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            return teilstreckenTyp.GetSymbolId(medium);
        }

        protected abstract bool IsRohrFolgeSymbolId(string symbolId);

        private bool IstAusgeblendet(string rohrFolgenGruppenId, string rohrfolgeId, DatanormLink link)
        {
            return RohrConfigurationRepository != null &&
                   RohrConfigurationRepository.IstAusgeblendet(rohrFolgenGruppenId, rohrfolgeId, link.ToArticleLink());
        }
    }
}
