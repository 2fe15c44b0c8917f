using System;

namespace Talrovel.Studio.Engine
{
    /// <summary>
    /// Checks of the arguments the engine's view models take.
    /// </summary>
    internal static class ASSERT
    {
        /// <exception cref="ArgumentNullException">The value is null.</exception>
        public static void NotNull(object value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
        }
    }
}
