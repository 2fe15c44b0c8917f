/*
 * Reports a ring pipe that fails one of several preconditions. It exposes the CAD handles of the
 * ring's last section and its through section so that they can be highlighted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Messages.Contracts;
using TalrovelException = Talrovel.Messages.Contracts.TalrovelException;
using DitaText = Talrovel.Messages.Contracts.DitaText;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions
{
    /// <summary>
    /// Diverse nicht erfüllte Voraussetzungen bezüglich einer Ringleitung.
    /// </summary>
    [Serializable]
    public class InvalidRingleitungException : TalrovelException, IHasCadHandles
    {
        public Ringleitung Ringleitung { get; }

        public InvalidRingleitungException(Ringleitung errorObject, DitaText message, Exception innerException = null) : base(message, innerException)
        {
            Ringleitung = errorObject;
        }

        /// <summary>
        /// Collects the ring's last section and its through section, skipping whichever is null,
        /// and merges their handles without duplicates. A ring with no sections and no through
        /// section yields an empty array. The method is virtual so derived errors can report other
        /// handles.
        /// </summary>
        public virtual IEnumerable<string> GetHandles()
        {
            var durchgangsTw = Ringleitung.Teilstrecken.LastOrDefault();
            var teilstrecken = new List<Teilstrecke>();
            if (durchgangsTw != null)
            {
                teilstrecken.Add(durchgangsTw);
            }

            if (Ringleitung.DurchgangsTeilstrecke != null)
            {
                teilstrecken.Add(Ringleitung.DurchgangsTeilstrecke);
            }
            return teilstrecken.SelectMany(ts => ts.GetHandles()).Distinct().ToArray();
        }
    }
}
