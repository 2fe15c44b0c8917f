/*
 * Sizes pressure-drainage lines system by system: for each wastewater system it picks out the
 * pressure-drainage flow paths and hands them, with the shared per-segment pipe candidates and the
 * options, to the nominal-width calculation service. Each system's run is wrapped in a logging
 * block named after the system number. The service is also told how many systems are processed in
 * total.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    internal class DruckentwässerungsDimensionierungsRegel
    {
        private readonly NennweitenBerechnungsService _nennweitenBerechnungsService;
        private readonly IMessageCollection _messageCollection;

        public DruckentwässerungsDimensionierungsRegel(
            NennweitenBerechnungsService nennweitenBerechnungsService, IMessageCollection messageCollection)
        {
            _nennweitenBerechnungsService = nennweitenBerechnungsService;
            _messageCollection = messageCollection;
        }

        public void DimensioniereDruckentwässerungsLeitungen(IEnumerable<IAbwassersystem> abwassersysteme,
            IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, AbwasserDimensioningOptions options,
            RohrOptions rohrOptions)
        {
            // Materializes the input once so it is not enumerated twice and its length can be
            // passed to every run; an array is reused as it is.
            var abwassersystemeArray = abwassersysteme as IAbwassersystem[] ?? abwassersysteme.ToArray();

            foreach (var abwassersystem in abwassersystemeArray)
                DimensioniereDruckentwässerungsLeitungen(abwassersystem, verfügbareTeilstreckenRohre,
                    options, rohrOptions, abwassersystemeArray.Length);
        }

        private void DimensioniereDruckentwässerungsLeitungen(IAbwassersystem abwassersystem,
            IDictionary<Teilstrecke,IRohr[]> verfügbareTeilstreckenRohre, AbwasserDimensioningOptions options,
            RohrOptions rohrOptions, int anzahlSysteme)
        {
            // The using declaration disposes the logging block when this method returns, so it
            // spans the whole calculation call.
            using var loggingBlock =
                _messageCollection.CreateLoggingBlock("DimensioniereDruckentwässerungsleitungen" +
                                                      abwassersystem.Nummer);

            // Flow paths of other types are ignored; a system without pressure-drainage paths
            // still calls the service with an empty array.
            var allenDruckentwässerungsFließwege = abwassersystem.Fließwege.OfType<DruckentwässerungsFließweg>().ToArray();
            
            _nennweitenBerechnungsService.BerechneNennweiten(allenDruckentwässerungsFließwege,
                verfügbareTeilstreckenRohre, options, rohrOptions, abwassersystem.Nummer, anzahlSysteme);
        }
    }
}
