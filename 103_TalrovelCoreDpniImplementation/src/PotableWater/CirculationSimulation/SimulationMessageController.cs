/*
 * Turns the messages of a simulation core into entries of the potable-water message collection and
 * then sets whether the current design result was computed successfully. The constructor
 * subscribes to MessagesChanged, and Dispose unsubscribes. On each notification the current result
 * is read and one UI-thread delegate first rebuilds the messages and then updates the success
 * flag; this order matters because the flag is derived from the collection that the first step
 * fills. Messages that point at a section, a flow path, or an object or symbol with a handle are
 * matched to that element of the result and wrapped in an element-specific exception; messages
 * that match nothing become plain messages.
 */
using Talrovel.Common.Threading;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Exceptions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Simulation;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Linq;

namespace Talrovel.Core.Dpni.Implementation.PotableWater.CirculationSimulation
{
    public class SimulationMessageController : IDisposable
    {
        /// <summary>
        /// Every text created here uses the key "MSG_" + this id, so all simulation messages share
        /// one message key.
        /// </summary>
        private const string SimulationMessageId = "SimulationsMeldung";
        private readonly SimulationMessagesAdvisor _advisor;
        private readonly DpniPotableWater          _dpniPotableWater;
        private readonly IMessageCollection        _messageCollection;
        private readonly SimulationCore            _simulationCore;

        public SimulationMessageController(DpniPotableWater dpniPotableWater,
                                           SimulationCore   simulationCore)
        {
            // The advisor writes into the same collection as _messageCollection, so its valve
            // errors also count towards the success flag.
            _advisor = new SimulationMessagesAdvisor(dpniPotableWater.DpniMessageCollection);
            _dpniPotableWater = dpniPotableWater;
            _messageCollection = dpniPotableWater.DpniMessageCollection;
            _simulationCore = simulationCore;
            // Until Dispose removes this handler, the simulation core holds a reference to the
            // controller and keeps calling it.
            _simulationCore.MessagesChanged += SimulationCore_MessagesChanged;
        }

        public void Dispose()
        {
            _simulationCore.MessagesChanged -= SimulationCore_MessagesChanged;
        }


        /// <summary>
        /// Finds the flow path whose running number, as a string, equals fließwegNummer; for
        /// example, the id "7" matches LaufendeNummer 7. It returns null when there is no match, so
        /// the caller falls back to a plain message.
        /// </summary>
        private TalrovelException ErzeugeFließwegOderZirkulationsKreisException(ITrinkwasserAuslegungsErgebnis ergebnis,
                                                                               string                         fließwegNummer,
                                                                               SimulationMessage              dcsMessage)
        {
            ITrinkwasserFließweg? fließweg = ergebnis.Fließwege.FirstOrDefault(fw => fw.LaufendeNummer.ToString() == fließwegNummer);

            if (fließweg is null)
            {
                return null;
            }

            // A circulation return path is reported on its circuit instead. The circuit is the one
            // whose RücklaufFließweg is this same flow path instance.
            if (fließweg is ITrinkwasserZirkulationsRücklaufFließweg)
            {
                ITrinkwasserZirkulationsKreis kreis = ergebnis.ZirkulationsAnlagen.SelectMany(za => za.ZirkulationsKreise
                                                                                                       .OfType<ITrinkwasserZirkulationsKreis>()
                                                                                                       .Where(zk => zk.RücklaufFließweg == fließweg))
                                                              .ToArray()
                                                              .FirstOrDefault();

                if (kreis is not null)
                {
                    return new InvalidZirkulationsKreisException(kreis, DitaText.Create_Deprecated(dcsMessage.Msg, "MSG_" + SimulationMessageId));
                }
            }

            // This is reached for ordinary flow paths and also for return paths that belong to no
            // circuit.
            return new InvalidFließwegException(fließweg, DitaText.Create_Deprecated(dcsMessage.Msg, "MSG_" + SimulationMessageId));
        }

        /// <summary>
        /// Hint maps to Information. Any other unlisted value throws, and the exception escapes
        /// from the UI-thread update in UpdateMessages.
        /// </summary>
        private MessageLevel GetMessageLevel(SimulationMessageType msgType)
        {
            switch (msgType)
            {
                case SimulationMessageType.Error:
                    return MessageLevel.Error;

                case SimulationMessageType.Warning:
                    return MessageLevel.Warning;

                case SimulationMessageType.Hint:
                    return MessageLevel.Information;

                case SimulationMessageType.Success:
                    return MessageLevel.Success;

                default:
                    throw new ArgumentException($"Unbekannter {nameof(SimulationMessageType)}.", nameof(msgType));
            }
        }

        private System.Collections.Generic.IEnumerable<ITrinkwasserZirkulationsAnlage> GetZirkulationsAnlagen(ITrinkwasserAuslegungsErgebnis ergebnis)
        {
            // Flattens the circulation systems of all pressure stages into one sequence.
            return ergebnis.Druckstufen.SelectMany(ds => ds.ZirkulationsAnlagen);
        }

        private void SimulationCore_MessagesChanged(object? sender, EventArgs e)
        {
            // Does no work itself; UpdateMessagesAndErgebnisState moves the update onto the UI
            // thread.
            UpdateMessagesAndErgebnisState();
        }

        /// <summary>
        /// Checks the message object in a fixed order: Section, then Flowpath, then a handle from
        /// SimulationObject or Symbol. A Section or Flowpath that is not found returns null at
        /// once, without trying the handle lookup.
        /// </summary>
        private TalrovelException TryConvertMessageToException(SimulationMessage                dcsMessage,
                                                              ITrinkwasserAuslegungsErgebnis   ergebnis)
        {
            object obj = dcsMessage.MsgObject;

            if (obj is Section section)
            {
                Teilstrecke? teilstrecke = ergebnis.Teilstrecken
                                                   .FirstOrDefault(ts => ts.Merkmale.TeilstreckenNummer.ToString() == section.Id);

                if (teilstrecke is not null)
                {
                    return new InvalidTeilstreckenException(teilstrecke, DitaText.Create_Deprecated(dcsMessage.Msg, "MSG_" + SimulationMessageId));
                }

                return null;
            }

            if (obj is Flowpath flowpath)
            {
                string fließwegNummer = flowpath.Id;

                return ErzeugeFließwegOderZirkulationsKreisException(ergebnis, fließwegNummer, dcsMessage);
            }

            string? cadHandleOfMessage = null;

            if (obj is SimulationObject simulationObject)
            {
                cadHandleOfMessage = simulationObject.Handle;
            }

            // This runs after the SimulationObject check, so an object that is both takes the
            // Symbol's handle.
            if (obj is Symbol symbol)
            {
                cadHandleOfMessage = symbol.Handle;
            }

            if (cadHandleOfMessage is not null)
            {
                // The handle is compared with the component's ObjectId as an exact string match.
                IRohrnetzBauteil? bauteil = ergebnis.Bauteile.FirstOrDefault(b => b.ObjectId == cadHandleOfMessage);

                if (bauteil is not null)
                {
                    // CanDeleteBauteil is set to false on every component exception that comes
                    // from a simulation message.
                    return new InvalidBauteilException(bauteil, DitaText.Create_Deprecated(dcsMessage.Msg, "MSG_" + SimulationMessageId))
                           {
                               CanDeleteBauteil = false
                           };
                }
            }

            return null;
        }

        /// <summary>
        /// Scans the whole collection, not only simulation messages, so any Error-or-higher entry
        /// makes the result unsuccessful. A null result is left untouched.
        /// </summary>
        private void UpdateAuslegungsErgebnisState(IAuslegungsErgebnis auslegungsErgebnis)
        {
            if (auslegungsErgebnis is not null)
            {
                auslegungsErgebnis.HasBeenComputedSuccessfully = !_messageCollection.Any(m => m.Level >= MessageLevel.Error);
            }
        }

        private void UpdateMessages(ITrinkwasserAuslegungsErgebnis? trinkwasserAuslegungsErgebnis)
        {
            using (_messageCollection.CreateLoggingBlock("Simulation_D59EAA51-34E6-4DDC-BFB2-D5FC7F1D1876", true))
            {
                // With no result, the simulation core is cleared and no messages are added.
                if (trinkwasserAuslegungsErgebnis is null)
                {
                    _simulationCore.Clear();

                    return;
                }
                // Before a simulation has run, only the advisor's valve-setting checks are
                // reported.
                if (!_simulationCore.IsSimulated)
                {
                    System.Collections.Generic.IEnumerable<ITrinkwasserZirkulationsAnlage> zirkulationsAnlagen = GetZirkulationsAnlagen(trinkwasserAuslegungsErgebnis);

                    _advisor.AddZuSimulierendeZirkulationsAnlagenMessages(zirkulationsAnlagen);

                    return;
                }

                // ToArray iterates over a copy, so changes to MessagesBoiler during the loop do
                // not disturb the enumeration.
                foreach (SimulationMessage dcsMessage in _simulationCore.MessagesBoiler.ToArray())
                {
                    MessageLevel       messageLevel     = GetMessageLevel(dcsMessage.MsgType);
                    TalrovelException?  objectException  = TryConvertMessageToException(dcsMessage, trinkwasserAuslegungsErgebnis);

                    if (objectException is not null)
                    {
                        _messageCollection.Add(objectException, messageLevel);
                    }
                    else
                    {
                        // Used when the message object matched no element of the result; the level
                        // is still taken from the message type.
                        _messageCollection.Add(new Message(dcsMessage.Msg, "MSG_" + SimulationMessageId, GetMessageLevel(dcsMessage.MsgType)), true);
                    }
                }
            }
        }

        private void UpdateMessagesAndErgebnisState()
        {
            // A null value passes through, but a result of a type other than
            // ITrinkwasserAuslegungsErgebnis makes this cast throw.
            ITrinkwasserAuslegungsErgebnis?  trinkwasserAuslegungsErgebnis = (ITrinkwasserAuslegungsErgebnis?)_dpniPotableWater.AuslegungsErgebnis;
            IAuslegungsErgebnis?             auslegungsErgebnis            = trinkwasserAuslegungsErgebnis;

            // The result is captured before marshalling, so the delegate works on the result that
            // was current when the notification arrived.
            ThreadingHelper.InvokeInUiThread(() =>
                                             {
                                                 UpdateMessages(trinkwasserAuslegungsErgebnis);
                                                 UpdateAuslegungsErgebnisState(auslegungsErgebnis);
                                             });
        }
    }
}
