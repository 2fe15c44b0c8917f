using System;

namespace Talrovel.Core.Beschriftung.Services.Exceptions
{
    /// <summary>
    /// Raised by a labeling data provider when a label text cannot be built for an entity.
    /// </summary>
    [Serializable]
    public class BeschriftungsException : Exception
    {
        public BeschriftungsException(string message) : base(message)
        {
        }

        public BeschriftungsException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
