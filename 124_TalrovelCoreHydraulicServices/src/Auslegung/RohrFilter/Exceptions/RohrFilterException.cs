/*
 * Carries a Teilstrecke failure plus an IRohr in DefaultRohr, which VorgegebeneNennweiteRohrFilter
 * fills with its best-matching pipe of at least the fixed Nennweite.
 */
using System;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions
{
    [Serializable]
    public class RohrFilterException : InvalidTeilstreckenException
    {
        public IRohr DefaultRohr { get; private set; }

        /// <summary>
        /// Starts as Error and the constructor leaves it alone, so a thrower can change the
        /// severity afterwards.
        /// </summary>
        public MessageLevel MessageLevel { get; set; } = MessageLevel.Error;

        public RohrFilterException(Teilstrecke teilstrecke, IRohr defaultRohr, DitaText message) : base(teilstrecke, message)
        {
            DefaultRohr = defaultRohr;
        }
    }
}
