/*
 * Defines the error raised when several PWH consumers sit behind one thermostation. It carries the
 * affected components together with per-consumer info, and it derives from a base without a delete
 * quick fix.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services
{
    /// <summary>
    /// Namespace containing exceptions for invalid trinkwasser bauteile.
    /// </summary>
    namespace Exceptions
    {
        /// <summary>
        /// This exception occures, when multiple pwh consumers are placed behind a thermostation.
        /// </summary>
        [Serializable]
        public class ZuVielePwhVerbraucherHinterThermostationException : InvalidBauteilExceptionWithoutDeleteQuickFix
        {
            public ZuVielePwhVerbraucherHinterThermostationException(IEnumerable<IRohrnetzBauteil> errorObjects, List<EinzelVerbraucherPwhInfo> einzelVerbraucherPwhInfos, DitaText message) : base(errorObjects, message)
            {
                // The caller's list is stored as given, so later changes to it show through this
                // property.
                EinzelVerbraucherPwhInfos = einzelVerbraucherPwhInfos;
            }

            public List<EinzelVerbraucherPwhInfo> EinzelVerbraucherPwhInfos { get; }
        }
    }
}
