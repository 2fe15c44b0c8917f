using System;
using System.Runtime.Serialization;

namespace Talrovel.Core.CadApi.Exceptions
{
    /// <summary>
    /// Diese Exception wird geworfen sobald ein Cad Text gesetzt werden soll, der Style des CadTextes aber
    /// nicht in die aktuelle Zeichnung eingelesen (AutoCAD) oder dort noch nicht vorhanden ist (VectorDraw)
    /// </summary>
    [Serializable]
    public class InvalidCadTextStyleException : Exception
    {
        public InvalidCadTextStyleException()
        {
        }

        public InvalidCadTextStyleException(string message) : base(message)
        {
        }

        public InvalidCadTextStyleException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected InvalidCadTextStyleException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
