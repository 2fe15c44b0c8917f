/*
 * Picks the floor-pipe (Stockwerksleitung) strategy for a pipe from a fixed set of strategy
 * instances. Each instance tests the pipe's layer, the connection-relevant layers, the
 * configuration and the circulation connection type. The instances are created once per provider
 * and shared by every lookup.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Services
{
    internal class StockwerksLeitungsStrategyProvider
    {
        private readonly TwStockwerksLeitungsStrategy[] _availableStockwerkseitungsSubStrategies;

        public StockwerksLeitungsStrategyProvider()
        {
            _availableStockwerkseitungsSubStrategies = new TwStockwerksLeitungsStrategy[]
            {
                new PwcStockwerksLeitungsDirektStrategy(),
                new PwhStockwerksLeitungsDirektStrategy(),
                new PwcStockwerksLeitungsRingStrategy(),
                new PwhStockwerksLeitungsRingStrategy(),
                new PwhcStockwerksLeitungsZirkulationStrategy(),
                new PwcStockwerksLeitungsDirektHygOptStrategy()
            };
        }

        /// <summary>
        /// Returns null when nothing matches. SingleOrDefault throws if two strategies match, so
        /// their conditions must not overlap for any zirkulationsAnbindungsTyp value.
        /// </summary>
        public TwStockwerksLeitungsStrategy GetStockwerksLeitungsStrategy(StrangPipeInfo currentPipeInfo, StrangPipeInfo[] allStrangPipeInfos, RbzConfig rbzConfig, ZirkulationsAnbindungsTyp zirkulationsAnbindungsTyp)
        {
            // The layers come only from pipes with IsAnbindungsRelevant set, in input order, and
            // duplicates are kept.
            string[] relevanteLayer = allStrangPipeInfos.Where(p => p.IsAnbindungsRelevant).Select(p => p.Layer).ToArray();
            return _availableStockwerkseitungsSubStrategies
                .SingleOrDefault(strategy => strategy.IsMatchingStrategy(currentPipeInfo.Layer, relevanteLayer, rbzConfig, zirkulationsAnbindungsTyp));
        }
    }
}
