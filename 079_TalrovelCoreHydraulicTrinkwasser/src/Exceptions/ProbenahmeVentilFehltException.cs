/*
 * Reports a valve to be replaced that cannot be given a matching outlet valve. It keeps the
 * replacement symbol id and the handle of the valve to replace, alongside the affected sections.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions
{
    /// <summary>
    /// Die Exception tritt auf, wenn ein zu ersetzendes Ventil nicht durch ein passendes Ausgangs Ventil ergänzt werden kann.
    /// </summary>
    [Serializable]
    public class ProbenahmeVentilFehltException : InvalidTeilstreckenException
    {
        /// <summary>
        /// The replacement symbol id is stored as given.
        /// </summary>
        public string ErsatzSymbolId { get; }
        public string ZuErsetzendesVentilHandle { get; }
        
        public ProbenahmeVentilFehltException(IRohrnetzBauteil zuErsetzendesVentil, string ersatzSymbolId, IEnumerable<Teilstrecke> errorObjects, DitaText message, Exception innerException = null) : 
            base(errorObjects, message, innerException)
        {
            ErsatzSymbolId = ersatzSymbolId;
            // The handle is null when the valve or its main component is null.
            ZuErsetzendesVentilHandle = zuErsetzendesVentil?.HauptBauteil?.ObjectId;
        }
    }
}
