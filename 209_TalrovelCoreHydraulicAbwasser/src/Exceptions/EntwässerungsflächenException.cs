/*
 * Exception that carries the drainage areas and network components involved in an error. It stores
 * both as arrays and offers their handles, for example for pointing to them in a drawing.
 */
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Extensions;
using Talrovel.Messages.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Exceptions
{
    [Serializable]
    public class EntwässerungsflächenException : TalrovelException
    {
        public IRohrnetzBauteil[] Bauteile { get; }
        public Entwässerungsfläche[] Entwässerungsflächen { get; }

        /// <summary>
        /// Wraps the single area in a one-element array and chains to the collection constructor.
        /// </summary>
        public EntwässerungsflächenException(Entwässerungsfläche fläche, IEnumerable<IRohrnetzBauteil> bauteile,DitaText message, Exception innerException = null) : this(new[] { fläche }, bauteile, message, innerException)
        {
        }

        public EntwässerungsflächenException(IEnumerable<Entwässerungsfläche> entwässerungsflächen, IEnumerable<IRohrnetzBauteil> bauteile, DitaText message, Exception innerException = null) : base(message, innerException)
        {
            // A null component list becomes an empty array. The areas get no such guard, so they
            // must not be null.
            Bauteile = bauteile?.ToArray() ?? Array.Empty<IRohrnetzBauteil>();
            Entwässerungsflächen = entwässerungsflächen.ToArray();
        }

        public string[] GetFlächenHandles()
        {
            // Areas with a null or empty handle are left out, so the result can be shorter than
            // Entwässerungsflächen.
            return Entwässerungsflächen.Where(f => !string.IsNullOrEmpty(f.Handle)).Select(f => f.Handle).ToArray();
        }

        public string[] GetBauteileHandles()
        {
            return Bauteile.GetAllHandles().ToArray();
        }
    }
}
