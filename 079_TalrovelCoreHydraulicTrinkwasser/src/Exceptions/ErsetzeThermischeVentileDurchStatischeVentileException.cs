/*
 * Reports automatic (thermal) regulating valves that are to be replaced by static valves. It
 * carries those valves' CAD object ids for the caller.
 */
using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions
{
    /// <summary>
    /// Die Exception tritt auf, wenn thermische Ventile ersetzt werden sollen.
    /// </summary>
    [Serializable]
    public class ErsetzeThermischeVentileDurchStatischeVentileException : InvalidBauteilExceptionWithoutDeleteQuickFix
    {
        public string[] ZuErsetzendeAutomatischeVentileHandles { get; }

        public ErsetzeThermischeVentileDurchStatischeVentileException(AutomatischesRegulierVentilBase[] zuErsetzendeAutomatischeVentile, DitaText message) : 
        base(zuErsetzendeAutomatischeVentile, message)
        {
            // The ids follow the order of the valve array and are taken from each valve's main
            // component. The valve components themselves also go to the base as error objects.
            ZuErsetzendeAutomatischeVentileHandles = zuErsetzendeAutomatischeVentile.Select(v => v.HauptBauteil.ObjectId).ToArray();
        }
    }
}
