/*
 * Exposes one static Invoke method that takes an Action, internal to the assembly.
 */
using System;

namespace Talrovel.VDI3805.Tools
{
    static class DispatcherService
    {
        public static void Invoke(Action action)
        {
        }
    }
}
