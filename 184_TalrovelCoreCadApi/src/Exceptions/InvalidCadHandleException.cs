using System;

namespace Talrovel.Core.CadApi.Exceptions
{
    /// <summary>
    /// Diese Exception wird immer dann geworfen, wenn ein nicht-existierender Handle oder ein CadObject das es nicht gibt,
    /// abgefördert wird (anstatt eines Handles wird ein Objekt mit dem nicht-existierenden Handle übergeben)
    /// </summary>
    [Serializable]
    public class InvalidCadHandleException : Exception
    {
        public InvalidCadHandleException()
        {
        }

        public InvalidCadHandleException(string message) : base(message)
        {
        }

        public InvalidCadHandleException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
