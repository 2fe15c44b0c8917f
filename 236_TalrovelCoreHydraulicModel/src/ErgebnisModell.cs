/*
 * Holds the outcome of a hydraulic design run as one serializable container: the design result,
 * its messages, the pipe network and the section model, all set and read freely by callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.PipeNetwork.Model;
using JetBrains.Annotations;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Model
{
    [PublicAPI, Serializable]
    public class ErgebnisModell
    {
        public IAuslegungsErgebnis AuslegungsErgebnis { get; set; }
        public IEnumerable<IMessage> Messages
        {
            get { return _messages; }
            // The setter turns any sequence into an array, so a lazy query runs once; assigning
            // null throws, because ToArray is called on it.
            set { _messages = value.ToArray(); }
        }

        /// <summary>
        /// Starts empty, so the getter never returns null before the setter runs.
        /// </summary>
        private IMessage[] _messages = Array.Empty<IMessage>();
        public IMutablePipeNetwork NetzwerkModell { get; set; }
        public TeilstreckenModell TeilstreckenModell { get; set; }
    }
}
