/*
 * Exception that reports one or more faulty components to the user. It carries the components
 * themselves so their CAD handles can be collected. It also carries user-interface flags: whether
 * a tool view of the section's parts is shown, and whether deleting the component is offered,
 * which is on by default.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Extensions;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Messages.Contracts.DitaText;
using TalrovelException = Talrovel.Messages.Contracts.TalrovelException;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions
{
    [Serializable]
    public class InvalidBauteilException : TalrovelException, IHasCadHandles
    {
        public IRohrnetzBauteil[] RohrnetzBauteile { get; private set; }
        public virtual bool ShowTeilstreckenBauteileToolView { get; set; }
        public virtual bool CanDeleteBauteil { get; set; } = true;
        public InvalidBauteilException(IRohrnetzBauteil errorObject, DitaText message, Exception innerException = null)
            : base(message, innerException)
        {
            this.RohrnetzBauteile = new[] { errorObject };
        }

        public InvalidBauteilException(IEnumerable<IRohrnetzBauteil> errorObjects, DitaText message, Exception innerException = null)
            : base(message, innerException)
        {
            // Copied once into an array, so the reported set stays fixed even if the source
            // collection changes later.
            this.RohrnetzBauteile = errorObjects.ToArray();
        }
        public virtual IEnumerable<string> GetHandles()
        {
            return RohrnetzBauteile.GetHandles();
        }

        public virtual IEnumerable<string> GetAllHandles()
        {
            return RohrnetzBauteile.GetAllHandles();
        }
    }
}
