#region

using System;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;

#endregion

namespace Talrovel.Core.Hydraulic.Services.Exceptions {
    /// <summary>
    ///     Wird geworfen, wenn für ein Bauteil kein Produkt anhand der angegeben Parameter gefunden wird.
    /// </summary>
    [Serializable]
    public class NoProduktFoundException : InvalidBauteilException {
        /// <summary>
        ///     <para language="de">Initialisiert eine neue Instanz der Exception-Klasse.</para>
        ///     <para language="en">Initializes a new instance of the Exception-class.</para>
        /// </summary>
        public NoProduktFoundException(DitaText message, IRohrnetzBauteil rohrnetzBauteil)
            :
                base(rohrnetzBauteil, message) { }
    }
}
