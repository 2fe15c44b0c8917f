/*
 * Applies the same mixing-consumer limit to apartment transfer stations. Every flow path
 * containing such a station is walked in order, and consumers after the first station on the path
 * are gathered for that station across all paths. Any station with more than two distinct
 * consumers yields one warning. The collected entries reuse EinzelVerbraucherPwhInfo, and the
 * warning reuses the thermostat-station exception type and its text.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    public class PwhVerbraucherNachWohnungsÜbergabeStationValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        /// <summary>
        /// Needed only to compute each consumer's calculation flow rate during the scan.
        /// </summary>
        private readonly IProductData _productData;

        public PwhVerbraucherNachWohnungsÜbergabeStationValidierungsRegel(IProductData productData) :
            base("Validiert Anzahl der Mischverbraucher nach Wohnungsübergabestation",
                 "Es wird überprüft, ob mehr als 2 Mischverbraucher nach einer Wohnungsübergabestation versorgt werden.")
        {
            _productData = productData;
        }

        #region Overrides of TrinkwasserErgebnisValidierungsRegel

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
        {
            var resultMessages = new List<IMessage>();
            // Paths without a transfer station are skipped entirely.
            var allFliesswege = trinkwasserAuslegungsErgebnis.Fließwege.Where(fw => fw.Bauteile.OfType<WohnungsÜbergabeStation>().Any()).ToArray();
            // Keyed by station and shared by all paths, so consumers behind one station on
            // different paths end up in a single list.
            var dependencyInfos = new Dictionary<WohnungsÜbergabeStation, List<EinzelVerbraucherPwhInfo>>();
            foreach (var fließweg in allFliesswege)
            {
                 // Starts as null on every path, so only components after a station on this path
                 // can be counted.
                 WohnungsÜbergabeStation pwhThermoStation = null;
                 foreach (var bauteil in fließweg.Bauteile)
                 {
                    // After the first station is found, later components are only examined as
                    // consumers. A second station on the same path is not recognised as a station.
                    if (pwhThermoStation != null)
                    {
                        var einzelVerbraucherPwh = bauteil.TryGetEinzelVerbraucherPwhFromBauteil();
                        if (einzelVerbraucherPwh != null)
                        {
                            Volumenstrom berechnungsvolumenstrom = einzelVerbraucherPwh.GetVolumenstromEinzelVerbraucherPwh(_productData);
                            // Consumers whose flow is computed through a simultaneity factor (Normal) do
                            // not count towards the limit.
                            if (einzelVerbraucherPwh.Merkmale.GetDurchflussBerechnungsTyp() !=
                                DurchflussBerechnungsTyp.Normal)
                            {
                                // Reference comparison of the consumer keeps a consumer reached
                                // through several paths from being counted twice for the same
                                // station.
                                if (dependencyInfos[pwhThermoStation]
                                    .All(info => info.EinzelVerbraucherPwh != einzelVerbraucherPwh))
                                {
                                    dependencyInfos[pwhThermoStation].Add(new EinzelVerbraucherPwhInfo(einzelVerbraucherPwh, berechnungsvolumenstrom, bauteil));
                                }
                            }
                        }
                    }
                    else
                    {
                        pwhThermoStation = bauteil as WohnungsÜbergabeStation;
                        // Prevents the duplicate-key exception Dictionary.Add would throw when a
                        // station lies on several paths.
                        if (pwhThermoStation != null && !dependencyInfos.ContainsKey(pwhThermoStation))
                        {
                            dependencyInfos.Add(pwhThermoStation, new List<EinzelVerbraucherPwhInfo>());
                        }
                    }
                }
            }
            foreach (var keyValuePair in dependencyInfos)
            {
                var thermoStation = keyValuePair.Key;
                var pwhEinzelverbraucherDependencyInfos = keyValuePair.Value;
                var betroffeneBauteile = new List<IRohrnetzBauteil>
                                             {thermoStation};
                betroffeneBauteile.AddRange(pwhEinzelverbraucherDependencyInfos.Select(e => e.PwhVerbraucherBauteil));

                // A warning appears only from three consumers upwards; stations with zero to two
                // consumers stay silent.
                if (pwhEinzelverbraucherDependencyInfos.Count > 2)
                {
                    resultMessages.Add(MessageFactory.CreateMessage(new ZuVielePwhVerbraucherHinterThermostationException(betroffeneBauteile, pwhEinzelverbraucherDependencyInfos,
                        DitaTextFactory.ZuVieleMischverbraucherHinterThermostation()), MessageLevel.Warning));
                }
            }


            // Empty when no station exceeds the limit.
            return resultMessages;
        }

        #endregion
    }
}
