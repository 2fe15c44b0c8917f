/*
 * Gives an eight-byte native-layout struct two static helpers that pass copying and destruction,
 * by pointer, to Module1 routines.
 */
namespace std
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct exception_ptr
    {
        public static unsafe void _Copy_ptr(exception_ptr* destination, exception_ptr* source)
        {
            // A null destination skips the copy; source is passed unchecked.
            if (destination != null)
            {
                Module1.__ExceptionPtrCopy(destination, source);
            }
        }

        public static unsafe void _Destroy_ptr(exception_ptr* pointer)
        {
            Module1.__ExceptionPtrDestroy(pointer);
        }
    }
}
