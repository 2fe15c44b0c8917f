/*
 * Picks the Ausfädelung strategy that matches a pipe by asking each strategy in a fixed list
 * whether it fits. The pipe's layer, the layers of all connection-relevant pipes and the
 * configuration decide the match. The strategies are created once in the constructor and reused
 * for every lookup.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungDecke;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungSchacht;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungShared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Services
{

    internal class AusfädelungsStrategyProvider
    {
        /// <summary>
        /// Holds the Decke and Schacht strategy classes together in a single array, despite the
        /// field's name.
        /// </summary>
        private readonly AusfädelungsStrategy[] _availableDeckenAusfädelungsSubStrategies;

        public AusfädelungsStrategyProvider()
        {
            _availableDeckenAusfädelungsSubStrategies = new AusfädelungsStrategy[] {
            new PwcDeckeDirektStrategy(),
            new PwcDeckeRingTStückStrategy(),
            new PwcDeckeLorrivanStrategy(),
            new PwhDeckeDirektStrategy(),
            new PwhDeckeLorrivanStrategy(),
            new PwhcDeckeZirkulationStrategy(),
            new PwcSchachtDirektStrategy(),
            new PwhSchachtDirektStrategy(),
            new PwcSchachtRingTStückStrategy(),
            new PwhcSchachtZirkulationsStrategy(),
            new PwcSchachtLorrivanStrategy(),
            new PwhSchachtLorrivanStrategy()
        };
        }

        /// <summary>
        /// Returns null when no strategy matches. SingleOrDefault throws InvalidOperationException
        /// when more than one strategy claims the same inputs, so the IsMatchingStrategy conditions
        /// must exclude each other.
        /// </summary>
        public AusfädelungsStrategy GetAusfädelungsStrategie(StrangPipeInfo currentPipeInfo, StrangPipeInfo[] allStrangPipeInfos, RbzConfig rbzConfig)
        {
            // Only pipes flagged IsAnbindungsRelevant contribute their layer. If several relevant
            // pipes share a layer, that layer appears more than once.
            string[] relevanteLayer = allStrangPipeInfos.Where(p => p.IsAnbindungsRelevant).Select(p => p.Layer).ToArray();
            return _availableDeckenAusfädelungsSubStrategies.SingleOrDefault(strategy => strategy.IsMatchingStrategy(currentPipeInfo.Layer, relevanteLayer, rbzConfig));
        }
    }
}
