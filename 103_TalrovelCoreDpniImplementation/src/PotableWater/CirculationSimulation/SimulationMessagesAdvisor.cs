/*
 * Checks the circulation systems of a potable-water result for static balancing valves whose
 * target Kv value lies outside the range of the selected product. It adds one Error message for
 * each such valve and attaches it to the valve's circulation circuit. The controller calls it
 * while no simulation has run yet. Because the messages go into the shared collection, they also
 * make the controller mark the result as not successfully computed.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Dpni.Implementation.PotableWater.CirculationSimulation
{
    public class SimulationMessagesAdvisor
    {
        private readonly IMessageCollection _messageCollection;

        public SimulationMessagesAdvisor(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void AddZuSimulierendeZirkulationsAnlagenMessages(IEnumerable<ITrinkwasserZirkulationsAnlage> zirkulationsAnlagen)
        {
            foreach (ITrinkwasserZirkulationsAnlage zirkulationsAnlage in zirkulationsAnlagen)
            {
                _ = zirkulationsAnlage.ThermischerErzeuger;

                foreach (ITrinkwasserZirkulationsKreis zirkulationsKreis in zirkulationsAnlage.ZirkulationsKreise)
                {
                    // ToArray takes a snapshot of the valves found in the circuit's components
                    // before they are checked.
                    foreach (StatischesRegulierVentil statischesRegulierVentil in zirkulationsKreis.Bauteile
                                                                                                   .OfType<StatischesRegulierVentil>()
                                                                                                   .ToArray())
                    {
                        // The bounds count as valid; with min 0.5 and max 5.0, a target of 5.0
                        // passes and 5.1 fails. A null KvSollWert makes both lifted comparisons
                        // false, so the Value access below is never reached with null.
                        if (statischesRegulierVentil.Merkmale.KvSollWert < statischesRegulierVentil.Produkt.GetMinKvWert() ||
                            statischesRegulierVentil.Merkmale.KvSollWert > statischesRegulierVentil.Produkt.GetMaxKvWert())
                        {
                            // The message shows the target, minimum and maximum as display strings
                            // in Kv units (m³/h). A circuit with two valves out of range gets two
                            // messages.
                            _messageCollection.Add(MessageFactory.CreateMessage(new InvalidZirkulationsKreisException(zirkulationsKreis,
                                                                                    DitaTextFactory.TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(KvWertM3HGlobalizer.Global.GetDisplayString(statischesRegulierVentil.Merkmale.KvSollWert!.Value),
                                                                                                                                                    KvWertM3HGlobalizer.Global.GetDisplayString(statischesRegulierVentil.Produkt.GetMinKvWert()),
                                                                                                                                                    KvWertM3HGlobalizer.Global.GetDisplayString(statischesRegulierVentil.Produkt.GetMaxKvWert())),
                                                                                    null), MessageLevel.Error), true);
                        }
                    }
                }
            }
        }

        private IEnumerable<IEntnahmeFließweg> GetSpülrelevanteFließwege(IDruckstufe druckstufe)
        {
            // Selects the withdrawal flow paths whose consumer is marked as relevant for flushing.
            // The cast throws if a consumer's features are not VerbraucherMerkmale.
            return druckstufe.Fließwege.OfType<IEntnahmeFließweg>().Where(fw => ((VerbraucherMerkmale)fw.GetVerbraucher().Merkmale).IstSpülrelevant);
        }
    }
}
