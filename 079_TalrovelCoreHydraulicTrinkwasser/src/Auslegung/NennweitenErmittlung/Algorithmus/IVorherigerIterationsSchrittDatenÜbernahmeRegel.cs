/*
 * Declares an internal rule that carries data from the previous iteration step over into the given
 * sizing paths.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    internal interface IVorherigerIterationsSchrittDatenÜbernahmeRegel
    {
        /// <summary>
        /// Both the shared iteration data and the paths are passed in, and it returns nothing.
        /// </summary>
        void ÜbernehmeDaten(IterativeDimensionierungsDaten dimensionierungsDaten, IEnumerable<IDimensionierungsFließweg> fließwege);
    }
}
