/*
 * Reports flush-relevant consumers in a pressure stage that have no pressure component, so no flow
 * component can be found for the stagnation check. The consumers are the error objects, and the
 * pressure stage is kept separately.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions
{
    /// <summary>
    /// Diese Exception wird geworfen, wenn eine spülrelevante Zapfstelle keine Druckkomponente hat, und da für für die Stagnation keine Durchflusskomponente ermittelt werden kann.
    /// Als Fehlerobjekt wird der Verbraucher selbst zurückgegeben.
    /// </summary>
    [Serializable]
    public class SimuliereSpülRelevanteVerbraucherInDruckstufeException : TrinkwasserBauteileHygieneException
    {
        public IDruckstufe Druckstufe { get; }

        /// <summary>
        /// The consumers go to the base as the error objects. Only the pressure stage is stored
        /// here.
        /// </summary>
        public SimuliereSpülRelevanteVerbraucherInDruckstufeException(IDruckstufe druckstufe, IEnumerable<IRohrnetzBauteil> spülRelevanteVerbraucher, DitaText message, Exception innerException = null) : 
            base(spülRelevanteVerbraucher, message, innerException)
        {
            Druckstufe = druckstufe;
        }
    }
}
