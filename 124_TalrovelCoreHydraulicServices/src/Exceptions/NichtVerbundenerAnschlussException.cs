#region

using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;

#endregion

namespace Talrovel.Core.Hydraulic.Services.Exceptions {
    /// <summary>
    ///     <para language="de">
    ///         Ausnahme zum Signalisieren von Bauteilen am Netzwerkende, deren Anschlüsse nicht verbunden sind.
    ///     </para>
    ///     <para language="en">
    ///         Exception for signalling a network end structure whose ConnectionPoint is not connected.
    ///     </para>
    /// </summary>
    [Serializable]
    public class NichtVerbundenerAnschlussException : InvalidBauteilException {
        /// <summary>
        ///     <para language="de">Name des nicht verbundenen Anschlussports.</para>
        ///     <para language="en">Name of the not connected ConnectionPoint.</para>
        /// </summary>
        public string AnschlussName { get; }

        /// <summary>
        ///     The hydraulic medium concerned.
        ///     </summary>
        public Medium Medium { get; set; }

        /// <summary>Initializes a new instance of the <see cref="T:System.Exception"></see> class.</summary>
        public NichtVerbundenerAnschlussException(IEnumerable<IRohrnetzBauteil> bauteile, string anschlussName, Medium medium, DitaText message,
            Exception innerException = null) : base(bauteile, message, innerException) {
            // Kept so callers can report which connection point was left open.
            AnschlussName = anschlussName;
            // The offending component sits at a network end that is only missing a connection, so
            // deleting it is not offered as a remedy.
            CanDeleteBauteil = false;
            // Settable after construction, unlike AnschlussName, so a handler can adjust the
            // medium it reports.
            Medium = medium;
        }
    }
}
