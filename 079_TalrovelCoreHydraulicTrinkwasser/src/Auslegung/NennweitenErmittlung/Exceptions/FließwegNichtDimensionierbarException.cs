/*
 * Signals that a flow path cannot be dimensioned, passing the path, the section where it failed, a
 * DitaText message and an optional inner exception straight to
 * InvalidFließwegUndTeilstreckeException.
 */
using System;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using JetBrains.Annotations;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Exceptions
{
    [Serializable]
    public class FließwegNichtDimensionierbarException : InvalidFließwegUndTeilstreckeException
    {
        public FließwegNichtDimensionierbarException([NotNull] IFließweg fließweg, [NotNull] Teilstrecke teilstrecke, [NotNull] DitaText message, Exception innerException = null) : base(
            fließweg,
            teilstrecke, message, innerException)
        {
        }
    }
}
