/*
 * Reports an error on one or more sections. The constructors store the sections as an array, and
 * GetHandles gathers the CAD handles of their parts for the CAD side to point at.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Common.Exceptions;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Messages.Contracts.DitaText;
using TalrovelException = Talrovel.Messages.Contracts.TalrovelException;

namespace Talrovel.Core.Hydraulic.Teilstrecken.Exceptions
{
    /// <summary>
    /// Fehler an einer oder mehreren Teilstrecken; die CAD-Handles zeigen auf deren Bauteile.
    /// </summary>
    [Serializable]
    public partial class InvalidTeilstreckenException : TalrovelException, IHasCadHandles
    {
        public Teilstrecke[] Teilstrecken { get; }

        public InvalidTeilstreckenException(Teilstrecke errorObject, DitaText message, Exception innerException = null)
            : this(new[] { errorObject }, message, innerException)
        {
        }

        public InvalidTeilstreckenException(IEnumerable<Teilstrecke> errorObjects, DitaText message, Exception innerException = null)
            : base(message, innerException)
        {
            // ToArray takes a snapshot, so later changes to the passed sequence do not alter the
            // reported sections; a null sequence throws here.
            Teilstrecken = errorObjects.ToArray();
        }

        public virtual IEnumerable<string> GetHandles()
        {
            // Null entries are skipped, and a handle shared by two sections is returned once.
            return Teilstrecken.Where(ts => ts != null).SelectMany(ts => ts.GetHandles()).Distinct();
        }
    }
}
