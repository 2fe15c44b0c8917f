/*
 * Contract for dialogs whose owner can be set either from a WPF Window or from a native window
 * handle, and whose owner handle can be read back.
 */
namespace Talrovel.Studio.Engine.ResolvedDialogs
{
    using System;
    using System.Windows;
    using System.Windows.Interop;

    public interface IOwnerSetable
    {
        IntPtr GetOwnerHandle();
        void SetOwner(Window window);
        void SetOwner(IntPtr handle);
    }
}
