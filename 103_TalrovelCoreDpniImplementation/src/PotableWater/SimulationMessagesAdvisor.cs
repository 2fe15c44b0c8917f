/*
 * Checks potable-water planning data and records warnings or errors in a caller-supplied message
 * collection. The constructor stores the collection. Each public method walks its input, builds an
 * exception object that describes the finding, wraps it with MessageFactory at a chosen level and
 * adds it to the collection. Pressure stages are checked through the private helper for withdrawal
 * paths whose consumer has IstSpülrelevant set. Circulation systems are checked for
 * AutomatischesRegulierVentil parts and for StatischesRegulierVentil parts whose target Kv lies
 * outside the product's range.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Dpni.Implementation.PotableWater
{
    public class SimulationMessagesAdvisor
    {
        #region Fields
        
        /// <summary>
        /// Messages are only added here, never read or removed; the caller owns the collection and
        /// reads the results.
        /// </summary>
        private readonly IMessageCollection _messageCollection;
        
        #endregion
        
        #region Constructors

        public SimulationMessagesAdvisor(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }
        
        #endregion
        
        #region Public Methods
        
        /// <summary>
        /// Adds at most one Warning per pressure stage, however many of its paths qualify, and
        /// anchors it on the stage's StartBauteil and Nummer; an empty sequence adds nothing.
        /// </summary>
        public void AddZuSimulierendeSpülAnlagenMessages(IEnumerable<IDruckstufe> druckstufen)
        {
            foreach (var druckstufe in druckstufen)
            {
                // Any() stops at the first match, so the helper's lazy query is not fully
                // enumerated.
                if (GetSpülrelevanteFließwege(druckstufe).Any())
                {
                    var message = MessageFactory.CreateMessage(new SimuliereSpülRelevanteVerbraucherInDruckstufeException(
                        druckstufe,
                        new[] { druckstufe.StartBauteil },
                        DitaTextFactory.Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden(druckstufe.Nummer.ToString(),true)), MessageLevel.Warning);
                    _messageCollection.Add(message);
                }
            }
        }
        
        public void AddZuSimulierendeZirkulationsAnlagenMessages(IEnumerable<ITrinkwasserZirkulationsAnlage> zirkulationsAnlagen)
        {
            foreach (var zirkulationsAnlage in zirkulationsAnlagen)
            {
                // The cast runs for every system, even when no message follows, and throws
                // InvalidCastException if the producer has another type.
                var thermischerErzeuger = (IThermischeEnergieErzeugerMitZirkulation)zirkulationsAnlage.ThermischerErzeuger;
                // One Error for the whole system replaces the per-valve checks, so static valves
                // in that system are not examined.
                if(zirkulationsAnlage.ZirkulationsKreise.Any(fl=>fl.Bauteile.OfType<AutomatischesRegulierVentil>().Any()))
                    _messageCollection.Add(MessageFactory.CreateMessage(new TrinkwasserBauteileHygieneException(
                            thermischerErzeuger,
                            DitaTextFactory.TW_Simualtionspflicht_thermisch(thermischerErzeuger.BauteilId)), MessageLevel.Error));
                else
                {
                    foreach (var zk in zirkulationsAnlage.ZirkulationsKreise)
                    {
                        foreach (var ventil in zk.Bauteile.OfType<StatischesRegulierVentil>().ToArray())
                        {
                            // Both bounds are allowed: with min 0.5 and max 2.0, a target of 0.5
                            // passes and 2.1 fails. A null KvSollWert makes both lifted
                            // comparisons false, so no message is added and .Value is never
                            // reached.
                            if (ventil.Merkmale.KvSollWert < ventil.Produkt.GetMinKvWert() || ventil.Merkmale.KvSollWert > ventil.Produkt.GetMaxKvWert())
                                _messageCollection.Add(MessageFactory.CreateMessage(new InvalidZirkulationsKreisException(
                                    zk, DitaTextFactory.TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(
                                        KvWertM3HGlobalizer.Global.GetDisplayString(ventil.Merkmale.KvSollWert.Value),
                                        KvWertM3HGlobalizer.Global.GetDisplayString(ventil.Produkt.GetMinKvWert()),
                                        KvWertM3HGlobalizer.Global.GetDisplayString(ventil.Produkt.GetMaxKvWert()))
                                    ), MessageLevel.Error));
                        }
                    }
                }
            }
        }
        
        #endregion
        
        #region Private Methods
        
        private IEnumerable<IEntnahmeFließweg> GetSpülrelevanteFließwege(IDruckstufe druckstufe)
        {
            // The query is lazy, so GetVerbraucher runs for each path only when the query is
            // enumerated.
            return druckstufe.Fließwege.OfType<IEntnahmeFließweg>().Where(fw => fw.GetVerbraucher().Merkmale.IstSpülrelevant);
        }
        
        #endregion
    }
}
