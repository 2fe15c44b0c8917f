/*
 * Warns when more than two distinct mixing consumers are found downstream of one thermostat
 * station, counted across all flow paths of a design result. Execute walks each flow path that
 * contains a station in path order. It attaches every qualifying consumer after the first station
 * to that station in a dictionary shared by all paths. It then emits one warning for each station
 * whose list holds more than two entries. EinzelVerbraucherPwhInfo holds each collected consumer
 * with its computed flow rate and the component it came from, and these entries are handed to the
 * warning's exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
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
    public class PwhVerbraucherNachThermostationValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        /// <summary>
        /// Used only to compute each consumer's calculation flow rate while the paths are scanned.
        /// </summary>
        private readonly IProductData _productData;

        /// <summary>
        /// The base receives the rule's title and description texts.
        /// </summary>
        public PwhVerbraucherNachThermostationValidierungsRegel(IProductData productData) :
            base("Validiert Anzahl der Mischverbraucher nach Thermostation",
                 "Es wird überprüft, ob mehr als 2 Mischverbraucher nach einer Thermostation versorgt werden.")
        {
            _productData = productData;
        }

        #region Overrides of TrinkwasserErgebnisValidierungsRegel

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
        {
            var resultMessages = new List<IMessage>();
            // Only flow paths holding at least one thermostat station are scanned, because paths
            // without one cannot contribute consumers.
            var allAgwFliesswege = trinkwasserAuslegungsErgebnis.Fließwege.Where(fw => fw.Bauteile.OfType<ThermoStation>().Any()).ToArray();
            // Shared across all flow paths, so a station reached by several paths gathers the
            // consumers found behind it on every one of them.
            var thermostationDependencyInfos = new Dictionary<ThermoStation, List<EinzelVerbraucherPwhInfo>>();
            foreach (var fließweg in allAgwFliesswege)
            {
                 // Reset for each path, so components that come before the station on this path
                 // are never counted.
                 ThermoStation pwhThermoStation = null;
                 foreach (var bauteil in fließweg.Bauteile)
                 {
                    // Once a station has been found, the else branch no longer runs on this path.
                    // A later station on the same path is then handled as an ordinary component,
                    // and consumers after it still go to the first station.
                    if (pwhThermoStation != null)
                    {
                        var einzelVerbraucherPwh = bauteil.TryGetEinzelVerbraucherPwhFromBauteil();
                        if (einzelVerbraucherPwh != null)
                        {
                            Volumenstrom berechnungsvolumenstrom = einzelVerbraucherPwh.GetVolumenstromEinzelVerbraucherPwh(_productData);
                            // Consumers whose flow is computed through a simultaneity factor (Normal: 116 sums them
                            // into the peak flow of their usage type) are
                            // left out of the count, although their flow rate has already been
                            // computed above.
                            if (einzelVerbraucherPwh.Merkmale.GetDurchflussBerechnungsTyp() !=
                                DurchflussBerechnungsTyp.Normal)
                            {
                                // With interface operands, != is a reference comparison, so a
                                // consumer reached through several paths behind the same station
                                // is listed once. For example, two paths that share consumers A
                                // and B, plus a third path with C, give a count of three.
                                if (thermostationDependencyInfos[pwhThermoStation]
                                    .All(info => info.EinzelVerbraucherPwh != einzelVerbraucherPwh))
                                {
                                    thermostationDependencyInfos[pwhThermoStation].Add(new EinzelVerbraucherPwhInfo(einzelVerbraucherPwh,berechnungsvolumenstrom, bauteil));
                                }
                            }
                        }
                    }
                    else
                    {
                        pwhThermoStation = bauteil as ThermoStation;
                        // The key check keeps a station that appears on several paths from being
                        // added twice, which Dictionary.Add would reject with an exception.
                        if (pwhThermoStation != null && !thermostationDependencyInfos.ContainsKey(pwhThermoStation))
                        {
                            thermostationDependencyInfos.Add(pwhThermoStation, new List<EinzelVerbraucherPwhInfo>());
                        }
                    }
                }
            }
            foreach (var keyValuePair in thermostationDependencyInfos)
            {
                var thermoStation = keyValuePair.Key;
                var dependencyInfos = keyValuePair.Value;
                // The affected components are the station first, followed by the components of its
                // counted consumers.
                var betroffeneBauteile = new List<IRohrnetzBauteil>
                                             {thermoStation};
                betroffeneBauteile.AddRange(dependencyInfos.Select(e => e.PwhVerbraucherBauteil));

                // The limit is strictly more than two: two consumers pass, and three produce one
                // warning for this station.
                if (dependencyInfos.Count > 2)
                {
                    resultMessages.Add(MessageFactory.CreateMessage(new ZuVielePwhVerbraucherHinterThermostationException(betroffeneBauteile, dependencyInfos,
                        DitaTextFactory.ZuVieleMischverbraucherHinterThermostation()), MessageLevel.Warning));
                }
            }
            return resultMessages;
        }

        #endregion
    }

    /// <summary>
    /// One counted consumer: the consumer itself, its calculation flow rate, and the pipe network
    /// component it was read from. That component is the one the warning lists as affected.
    /// </summary>
    [Serializable]
    public class EinzelVerbraucherPwhInfo
    {
        public EinzelVerbraucherPwhInfo(IEinzelVerbraucher einzelVerbraucherPwh, Volumenstrom berechnungsVolumenstrom, IRohrnetzBauteil pwhVerbraucherBauteil)
        {
            EinzelVerbraucherPwh = einzelVerbraucherPwh;
            BerechnungsVolumenstrom = berechnungsVolumenstrom;
            PwhVerbraucherBauteil = pwhVerbraucherBauteil;
        }
        public IEinzelVerbraucher EinzelVerbraucherPwh { get; }

        public Volumenstrom BerechnungsVolumenstrom { get; }
        public IRohrnetzBauteil PwhVerbraucherBauteil { get; }
    }
}
