/*
 * Builds the placement strategies that the bitmap service looks up by name. All six from one call
 * share a single PositionierungsOptionen instance, so changing its weights through one strategy
 * changes them for all.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Beschriftung.Positionierung.Strategies
{
    public static class StrategieFactory
    {
        public static IEnumerable<PositionierungsStrategie> CreateAllStrategies()
        {
            var positionierungsOptionen = new PositionierungsOptionen();

            return new PositionierungsStrategie[]
            {
                new AufDerGrundliniePositionieren(positionierungsOptionen),
                new AutoPositionieren(positionierungsOptionen),
                new LinksPositionieren(positionierungsOptionen),
                new OberhalbPositionieren(positionierungsOptionen),
                new RechtsPositionieren(positionierungsOptionen),
                new UnterhalbPositionieren(positionierungsOptionen)
            };
        }

        /// <summary>
        /// The default is the above-the-part strategy, with its own fresh options.
        /// </summary>
        public static PositionierungsStrategie CreateDefaultStrategie()
        {
            return new OberhalbPositionieren(new PositionierungsOptionen());
        }
    }
}
