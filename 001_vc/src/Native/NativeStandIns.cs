// Stand-in for the native half of this mixed C++/CLI module (the native script host interface,
// its VARIANT type and the module's global native functions), which the decompiled managed half
// calls and which can't be had as C#. The host allocates a CSharpScriptUnmanagedWrapper with
// Marshal.AllocHGlobal, fills in the numbers of its variables and functions and its callbacks, and
// hands it to the CSharpScriptManagedWrapper constructor; the wrapper frees it on Dispose.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// An OLE VARIANT: the type tag, three reserved words and the value.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct tagVARIANT
{
    public ushort vt;
    public ushort wReserved1;
    public ushort wReserved2;
    public ushort wReserved3;
    public IntPtr value;
    public IntPtr record;
}

/// <summary>
/// The native host's side: how many variables (readable, settable) and functions it offers, and
/// the callbacks that serve them. Strings are passed as UTF-16.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CSharpScriptUnmanagedWrapper
{
    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
    public unsafe delegate void GetVariableCallback(string objectName, string variableName, tagVARIANT* result);

    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
    public unsafe delegate void SetVariableCallback(string objectName, string variableName, tagVARIANT* value);

    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
    public unsafe delegate void CallFunctionCallback(string objectName, string functionName, tagVARIANT* arguments, int argumentCount, tagVARIANT* result);

    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
    public delegate void ErrorCallback(string lineText, int line, int position, string errorMessage);

    public int nVariables;
    public int nSetVariables;
    public int nFunctions;
    public IntPtr getVariable;
    public IntPtr setVariable;
    public IntPtr callFunction;
    public IntPtr reportError;
}

/// <summary>
/// The module's global native functions.
/// </summary>
internal static unsafe class Module1
{
    /// <summary>
    /// Destructor of the host interface: it lets go of the host's callbacks.
    /// </summary>
    public static void ml(CSharpScriptUnmanagedWrapper* unmanagedWrapper)
    {
        *unmanagedWrapper = default(CSharpScriptUnmanagedWrapper);
    }

    public static void delete(void* pointer, uint size)
    {
        Marshal.FreeHGlobal((IntPtr)pointer);
    }

    public static void __ExceptionPtrCopy(std.exception_ptr* destination, std.exception_ptr* source)
    {
        *destination = *source;
    }

    public static void __ExceptionPtrDestroy(std.exception_ptr* pointer)
    {
        *pointer = default(std.exception_ptr);
    }

    /// <summary>
    /// Frees what a VARIANT owns (a string) and marks it empty.
    /// </summary>
    public static void VariantClear(tagVARIANT* variant)
    {
        const ushort VT_BSTR = 8;
        if (variant->vt == VT_BSTR && variant->value != IntPtr.Zero)
            Marshal.FreeBSTR(variant->value);
        *variant = default(tagVARIANT);
    }
}
