/*
 * Maps wastewater media to product-sequence group ids and answers whether an id is one of them.
 * Both the lookup and the membership test read one fixed dictionary in which ten media share four
 * group ids.
 */
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen
{
    public class AbwasserTeilstreckenTypToBauteilIdMapper : ITeilstreckenTypToBauteilIdMapper
    {
        #region Constants
        /// <summary>
        /// The dictionary copies these values when each mapper instance is constructed, so its
        /// table holds the ids as they were at that moment.
        /// </summary>
        public static string AwRohrsystemProduktfolgenGruppenId = "AW-ROHRSYSTEM";
        public static string AwFettProduktfolgenGruppenId = "AW-FETT";
        public static string AwVakuumProduktfolgenGruppenId = "AW-VAC";
        public static string AwDruckentwässerungProduktfolgenGruppenId = "AW-DRUCKENTWAESSERUNG";
        #endregion

        #region Fields
        /// <summary>
        /// Values repeat across media, so a group id does not identify a single medium.
        /// </summary>
        private readonly Dictionary<Medium, string> _abwasserMediumToBauteilIdMapping = new Dictionary<Medium, string>
        {
            {Medium.Schmutzwasser, AwRohrsystemProduktfolgenGruppenId},
            {Medium.Regenwasser, AwRohrsystemProduktfolgenGruppenId},
            {Medium.Regenwassernutzung, AwRohrsystemProduktfolgenGruppenId},
            {Medium.Mischwasser, AwRohrsystemProduktfolgenGruppenId},
            {Medium.Abwasser, AwRohrsystemProduktfolgenGruppenId},
            {Medium.Luft, AwRohrsystemProduktfolgenGruppenId},
            {Medium.Fett, AwFettProduktfolgenGruppenId},
            {Medium.Unterdruck, AwVakuumProduktfolgenGruppenId},
            {Medium.Druckentwaesserung, AwDruckentwässerungProduktfolgenGruppenId},
            {Medium.Fäkalabwasser, AwDruckentwässerungProduktfolgenGruppenId},
        };
        #endregion

        #region Public Methods
        /// <summary>
        /// The section type is ignored and only the medium decides, e.g. any type with Medium.Fett
        /// gives "AW-FETT". A medium not listed in the table makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public string GetSymbolId(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            return _abwasserMediumToBauteilIdMapping[medium];
        }

        /// <summary>
        /// Scans the dictionary values with the default ordinal, case-sensitive string comparison,
        /// so "aw-fett" is not recognised.
        /// </summary>
        public bool IsRohrFolgeSymbolId(string symbolId)
        {
            return _abwasserMediumToBauteilIdMapping.ContainsValue(symbolId);
        }

        public IEnumerable<string> AllRohrSymbolIds
        {
            // Group ids with duplicates removed. Four distinct ids result even though ten media
            // are mapped.
            get { return _abwasserMediumToBauteilIdMapping.Select(i => i.Value).Distinct(); }
        }
        #endregion
    }
}
