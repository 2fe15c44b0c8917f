using System.Collections.Generic;

namespace Talrovel.Common.Exceptions
{
    /// <summary>
    /// An exception or message that names the handles of the drawing objects it concerns.
    /// </summary>
    public interface IHasCadHandles
    {
        IEnumerable<string> GetHandles();
    }
}
