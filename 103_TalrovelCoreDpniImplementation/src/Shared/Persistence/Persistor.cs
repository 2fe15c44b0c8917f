/*
 * Saves and loads a DP/DNI calculation result as one ErgebnisModell. The model bundles the
 * TeilstreckenModell, the IAuslegungsErgebnis and the messages, and it is written and read through
 * Pink export and import utilities. Both utilities are built from the same map directory.
 */
using Talrovel.Common.PinkPersistence.Utils;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Messages.Contracts;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Dpni.Implementation.Shared.Persistence
{
    /// <summary>
    /// Serialisierer für DPNI-Ergebnisdaten
    /// </summary>
    public class Persistor
    {
        /// <summary>
        /// The same pinkMapDirectory is given to the export and import helpers, so files written by
        /// this instance can be read back with the same mapping.
        /// </summary>
        public Persistor(string pinkMapDirectory)
        {
            _pinkExportUtils = new PinkExportUtils(pinkMapDirectory);
            _pinkImportUtils = new PinkImportUtils(pinkMapDirectory);
        }

        /// <summary>
        /// Speichern der beim DP/DNI-Berechnung ermittelten Daten
        /// </summary>
        /// <param name="filename">Dateiname</param>
        public void SaveCalculationResult(TeilstreckenModell teilstreckenModell, IAuslegungsErgebnis auslegungsErgebnis, IEnumerable<IMessage> messages, string filename)
        {
            // Messages is copied into an array, so the saved model holds the messages as they were
            // at this call.
            var expressions = new ErgebnisModell
            {
                AuslegungsErgebnis = auslegungsErgebnis,
                TeilstreckenModell = teilstreckenModell,
                Messages = messages.ToArray()
            };

            // The name "ErgebnisModel" must match the one used in LoadCalculationResult, or the
            // saved file cannot be loaded back.
            _pinkExportUtils.SaveObjectToFile(expressions, filename, "ErgebnisModel");
        }

        public System.Tuple<TeilstreckenModell, IAuslegungsErgebnis, IEnumerable<IMessage>> LoadCalculationResult(string calculationResultFilename)
        {
            // If LoadModel returns null, the null-conditional accesses below produce a tuple of
            // three nulls instead of throwing.
            var expressions = _pinkImportUtils.LoadModel<ErgebnisModell>(calculationResultFilename, "ErgebnisModel");
            return System.Tuple.Create(expressions?.TeilstreckenModell, expressions?.AuslegungsErgebnis, expressions?.Messages);
        }

        private readonly PinkExportUtils _pinkExportUtils;
        private readonly PinkImportUtils _pinkImportUtils;
    }
}
