/*
 * Gathers the boiler simulation messages that concern one flowpath, grouped by message type, for
 * display. The first read of Messages builds a dictionary from the simulation core's boiler
 * message list. It holds the messages aimed at the flowpath itself, those aimed at its sections,
 * and those aimed at the sections of their force-flow branches. The result is cached, so later
 * changes to the core's messages are not picked up. The typed properties and ToString all read
 * that cache.
 */
using System.Linq;
using System.Collections.Generic;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Extensions;
using Talrovel.Core.Simulation.UI.Properties;

namespace Talrovel.Core.Simulation.UI.ViewModels
{
    /// <summary>
    /// Meldungen eines Fließwegs im Kontext seiner Heizfläche
    /// </summary>
    internal class BoilerFlowpathMessages
    {
        private readonly Boiler _boiler;
        private readonly Flowpath _flowpath;
        /// <summary>
        /// Stays null until Messages is first read, then holds the result for the life of the
        /// instance.
        /// </summary>
        private Dictionary<SimulationMessageType, SimulationMessage[]> _messages;

        public BoilerFlowpathMessages(Flowpath flowpath, Boiler boiler)
        {
            _flowpath = flowpath;
            _boiler = boiler;
        }

        public SimulationMessage[] Errors => GetMessages(SimulationMessageType.Error);

        public SimulationMessage[] Hints => GetMessages(SimulationMessageType.Hint);

        public SimulationMessage[] Successes => GetMessages(SimulationMessageType.Success);

        public SimulationMessage[] Warnings => GetMessages(SimulationMessageType.Warning);

        private Dictionary<SimulationMessageType, SimulationMessage[]> Messages
        {
            get
            {
                // The lock makes concurrent first readers wait, so the dictionary is computed
                // once.
                lock (this)
                {
                    if (_messages == null)
                        _messages = ComputeMessages();
                    return _messages;
                }
            }
        }

        public SimulationMessage[] GetAllExceptSuccesses()
        {
            // Errors come first, then warnings, then hints.
            return Errors.Concat(Warnings).Concat(Hints).ToArray();
        }

        private Dictionary<SimulationMessageType, SimulationMessage[]> ComputeMessages()
        {
            // A snapshot taken once, because it is searched again for every relevant section.
            var boilerMessages = _boiler.SimulationCore.MessagesBoiler.ToArray();

            // Lists rather than arrays, so that section messages can be appended below.
            var dict = boilerMessages.Where(m => m.MsgObject == _flowpath).ToArray()
              .GroupBy(m => m.MsgType)
              .ToDictionary(kv => kv.Key, kv => kv.ToList());

            // With no boiler messages, the dictionary keeps only the flowpath's own groups, which
            // are then empty.
            if (boilerMessages.Any())
            {
                var relevantSections = new List<Section>();
                //Sections, welche in einem Heizflächenglied irgendwo eine ForceFlow-Branches haben (und nur diese nicht-trivialen Sections interessieren uns in einem zweiten Schritt) 
                relevantSections.AddRange(_flowpath.Sections.SelectMany(s => s.ForceFlowBranches.SelectMany(b => b.Sections)));
                relevantSections.AddRange(_flowpath.Sections);

                var messages = relevantSections
                  .SelectMany(s => boilerMessages.Where(m => m.MsgObject == s)).ToArray()
                  .GroupBy(m => m.MsgType);

                foreach (var kv in messages)
                {
                    var msgInBoiler = dict.TryGetValue(kv.Key, out var msgsInBoiler);
                    if (!msgInBoiler)
                    {
                        msgsInBoiler = new();
                        dict[kv.Key] = msgsInBoiler;
                    }
                    foreach (var m in kv)
                    {
                        // A section can appear twice in relevantSections, for example inside a
                        // branch and directly on the flowpath. Its messages would then be yielded
                        // twice, and this check keeps one copy.
                        if (!msgsInBoiler!.Contains(m))
                        {
                            msgsInBoiler.Add(m);
                        }
                    }
                    
                }
            }

            // Each list is turned into an array, so callers get fixed results.
            return dict.ToDictionary(kv => kv.Key, kv => kv.Value.ToArray());
        }

        public override string ToString()
        {
            var messages = GetAllExceptSuccesses().Concat(Successes).ToArray();
            if (!messages.Any())
                return _flowpath.ToString();

            var msgStr = messages.MessagesToString();

            return string.Format(Resources.TooltipHeader_MeldungenVonFließweg, _flowpath.Id) + msgStr;
        }

        private SimulationMessage[] GetMessages(SimulationMessageType messageType)
        {
            if (Messages.TryGetValue(messageType, out var msgs))
                return msgs;
            
            // A type with no messages gives an empty array, not null.
            return [];
        }

    }
}
