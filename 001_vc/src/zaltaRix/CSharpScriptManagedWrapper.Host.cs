/*
 * Turns managed variable reads, variable writes, function calls and error reports into calls of
 * the native host's function pointers, and converts values to and from OLE VARIANTs on the way.
 * The constructor keeps the host's struct pointer and creates the script engine. Each handler
 * reads its callback from that struct at the moment of the call, so the struct must stay
 * allocated, with its pointers filled, for as long as any handler can run. Every VARIANT a handler
 * fills or receives is cleared before the handler returns.
 */
namespace zaltaRix
{
    using System;
    using System.Runtime.InteropServices;
    using evrilix.CSharpScript.Engine;

    /// <summary>
    /// The part of the wrapper that the decompiled file lacks: its construction by the native host
    /// and the handlers that pass the script's calls on to the host's callbacks.
    /// </summary>
    public unsafe partial class CSharpScriptManagedWrapper
    {
        /// <summary>
        /// The pointer itself is stored, not a copy of the struct, so the handlers see any later
        /// change the host makes to its struct.
        /// </summary>
        public CSharpScriptManagedWrapper(CSharpScriptUnmanagedWrapper* unmanagedWrapper)
        {
            this._cSharpScriptUnmanagedWrapper = unmanagedWrapper;
            this._cSharpScript = new CSharpScriptEngine();
        }

        private object VarHandlerGetWrapper(string objectName, string variableName)
        {
            tagVARIANT result = default(tagVARIANT);
            var callback = Marshal.GetDelegateForFunctionPointer<CSharpScriptUnmanagedWrapper.GetVariableCallback>(this._cSharpScriptUnmanagedWrapper->getVariable);
            callback(objectName, variableName, &result);
            // The result is converted before it is cleared, because VariantClear frees a string
            // value and zeroes the VARIANT.
            object value = this.VariantToObject(&result);
            Module1.VariantClear(&result);
            return value;
        }

        private void VarHandlerSetWrapper(string objectName, string variableName, object parameter)
        {
            tagVARIANT value = default(tagVARIANT);
            // Marshal.GetNativeVariantForObject fills the VARIANT from the object. A string
            // becomes a BSTR, which the clear after the callback frees.
            Marshal.GetNativeVariantForObject(parameter, (IntPtr)(&value));
            var callback = Marshal.GetDelegateForFunctionPointer<CSharpScriptUnmanagedWrapper.SetVariableCallback>(this._cSharpScriptUnmanagedWrapper->setVariable);
            callback(objectName, variableName, &value);
            Module1.VariantClear(&value);
        }

        private object FunctionHandlerWrapper(string objectName, string variableName, object[] parameter)
        {
            int count = parameter?.Length ?? 0;
            // At least one slot is allocated, so the callback gets a valid pointer even with no
            // arguments. A null or empty array gives count 0 and one unused slot.
            tagVARIANT* arguments = stackalloc tagVARIANT[Math.Max(count, 1)];
            for (int i = 0; i < count; i++)
            {
                arguments[i] = default(tagVARIANT);
                Marshal.GetNativeVariantForObject(parameter[i], (IntPtr)(&arguments[i]));
            }
            tagVARIANT result = default(tagVARIANT);
            var callback = Marshal.GetDelegateForFunctionPointer<CSharpScriptUnmanagedWrapper.CallFunctionCallback>(this._cSharpScriptUnmanagedWrapper->callFunction);
            callback(objectName, variableName, arguments, count, &result);
            for (int i = 0; i < count; i++)
                Module1.VariantClear(&arguments[i]);
            object value = this.VariantToObject(&result);
            Module1.VariantClear(&result);
            return value;
        }

        private void ErrorHandlerWrapper(string lineText, int line, int position, string errorMessage)
        {
            var callback = Marshal.GetDelegateForFunctionPointer<CSharpScriptUnmanagedWrapper.ErrorCallback>(this._cSharpScriptUnmanagedWrapper->reportError);
            callback(lineText, line, position, errorMessage);
        }
    }
}
