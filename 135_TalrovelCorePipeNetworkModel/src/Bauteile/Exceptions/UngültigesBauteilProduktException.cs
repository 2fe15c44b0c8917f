/*
 * Invalid-component error for a component whose product sequence cannot be determined, raised by
 * RohrnetzBauteil.TryGetProduktfolge. Deleting the component is not offered.
 */
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions
{
    [Serializable]
    public class UngültigesBauteilProduktException : InvalidBauteilException
    {
        public UngültigesBauteilProduktException(IRohrnetzBauteil errorObject, DitaText message, Exception innerException = null)
            : base(errorObject, message, innerException)
        {
        }
        public override bool CanDeleteBauteil { get; set; } = false;
    }
}
