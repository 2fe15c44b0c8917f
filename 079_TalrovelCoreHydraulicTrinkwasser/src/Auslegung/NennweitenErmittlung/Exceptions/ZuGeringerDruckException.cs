/*
 * Reports that a section lacks pressure, while keeping the fluid flow path involved.
 */
using System;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using JetBrains.Annotations;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Exceptions
{
    [Serializable]
    public class ZuGeringerDruckException : InvalidTeilstreckenException
    {
        /// <summary>
        /// The base takes only the section, so the flow path is stored here; it is set once, in the
        /// constructor.
        /// </summary>
        public IFluidFließweg Fließweg { get; private set; }

        public ZuGeringerDruckException([NotNull] IFluidFließweg fließweg, [NotNull] Teilstrecke teilstrecke,
            [NotNull] DitaText message, Exception innerException = null) :
            base(teilstrecke, message, innerException)
        {
            Fließweg = fließweg;
        }
    }
}
