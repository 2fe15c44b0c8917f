using System;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi.Exceptions
{
    /// <summary>
    /// Diese Methode wird immer dann geworfen, wenn mit einem CadLayer gearbeitet wird, welches nicht in der Zeichnung vorhanden ist!
    /// </summary>
    [Serializable]
    public class InvalidCadLayerException : Common.Exceptions.InvalidUserOperationException
    {
        public InvalidCadLayerException(string message) : base(message, false)
        {
        }

        public InvalidCadLayerException(string message, Exception innerException) : base(message, innerException, false)
        {
        }
    }
}
