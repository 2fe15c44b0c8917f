/*
 * Connects a host to a CSharpScriptEngine. Setup calls such as AddProperty, AddMethod,
 * AddHostObject and SetOption are forwarded to the engine. LoadScript then registers generic
 * getter, setter and function delegates according to counts read from the unmanaged wrapper
 * structure, and runs the script. After each completed run, forced logging is switched off and the
 * listed host COM objects are fully released. Dispose frees the unmanaged structure and nulls its
 * pointer, so a second call does nothing.
 */
namespace zaltaRix
{
#pragma warning disable 0414  // disable 'assigned but not used' warning

    using System;
    using System.Runtime.InteropServices;
    using evrilix.CSharpScript.Engine;
    using evrilix.CSharpScript.Utilities;
    using System.Collections.Generic;
    using System.Runtime;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Security.Permissions;

    [Serializable]
    public unsafe partial class CSharpScriptManagedWrapper : IDisposable
    {
        /// <summary>
        /// The nVariables, nSetVariables and nFunctions counts in this structure decide which
        /// delegates LoadScript registers.
        /// </summary>
        private CSharpScriptUnmanagedWrapper* _cSharpScriptUnmanagedWrapper = null;
        private CSharpScriptEngine _cSharpScript = null;

        private object VariantToObject(tagVARIANT* pVariant)
        {
            // Converts the native VARIANT at pVariant through the marshaller, so the pointer must
            // address a valid VARIANT.
            object variantValue = Marshal.GetObjectForNativeVariant((IntPtr)pVariant);
            // KeepAlive holds this wrapper reachable until this point, so it is not collected
            // while native data is still being read.
            GC.KeepAlive(this);
            return variantValue;
        }

        private void ResetOneTimeVariables()
        {
            Logger.ForceLogging = false;

            GC.KeepAlive(this);
        }

        private unsafe void ReleaseUnmanagedWrapper()
        {
            CSharpScriptUnmanagedWrapper* unmanagedWrapper;
            if (this._cSharpScriptUnmanagedWrapper != null)
            {
                unmanagedWrapper = this._cSharpScriptUnmanagedWrapper;
                Module1.ml(unmanagedWrapper);
                Module1.delete(unmanagedWrapper, 48U);
                // Clearing the field after deletion makes later calls skip the release entirely.
                this._cSharpScriptUnmanagedWrapper = null;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the raw pointer without giving up ownership; it becomes null after Dispose, so
        /// callers must not keep it past that point.
        /// </summary>
        public unsafe CSharpScriptUnmanagedWrapper* GetCSharpScriptUnmanagedWrapper()
        {
            return this._cSharpScriptUnmanagedWrapper;
        }

        private static bool _hasSetRemotingLeaseTime = false;

        public unsafe void LoadScript(String code)
        {
            // Dereferences the unmanaged structure, so LoadScript must run before Dispose. For
            // example, with nVariables 0, nSetVariables 0 and nFunctions 2, only the function
            // handler is registered.
            if (this._cSharpScriptUnmanagedWrapper->nVariables != 0)
            {
                evrilix.CSharpScript.Utilities.VarHandlerGet variableGetter = new evrilix.CSharpScript.Utilities.VarHandlerGet(VarHandlerGetWrapper);
                this._cSharpScript.AddDelegate(evrilix.CSharpScript.Utilities.Constants.PARSER.GENERICGETTERNAME, variableGetter);
            }
            if (this._cSharpScriptUnmanagedWrapper->nSetVariables != 0)
            {
                evrilix.CSharpScript.Utilities.VarHandlerSet variableSetter = new evrilix.CSharpScript.Utilities.VarHandlerSet(VarHandlerSetWrapper);
                this._cSharpScript.AddDelegate(evrilix.CSharpScript.Utilities.Constants.PARSER.GENERICSETTERNAME, variableSetter);
            }
            if (this._cSharpScriptUnmanagedWrapper->nFunctions != 0)
            {
                evrilix.CSharpScript.Utilities.FunctionHandler functionHandler = new evrilix.CSharpScript.Utilities.FunctionHandler(FunctionHandlerWrapper);
                this._cSharpScript.AddDelegate(evrilix.CSharpScript.Utilities.Constants.PARSER.GENERICFUNCTIONNAME, functionHandler);
            }

            this._cSharpScript.ProcessScript(code, false, this.bIncludeDebugInformation);

            // Logging forced through EnableLogging applies to one run only; if ProcessScript
            // throws, these lines are skipped, forced logging stays on and the host objects stay
            // listed.
            Logger.ForceLogging = false;

            GC.KeepAlive(this);

            // Every host object added through AddHostObject is fully released after each run, so
            // host objects must be added again before the next LoadScript. The list itself is
            // cleared afterwards.
            foreach (object comObject in this._comObjects)
                Marshal.FinalReleaseComObject(comObject);
            this._comObjects.Clear();

            GC.KeepAlive(this);
        }

        public void AbortExecution()
        {
            this._cSharpScript.AbortExecution();

            GC.KeepAlive(this);
        }

        public void EnableLogging([MarshalAs(UnmanagedType.U1)] bool enableLogging)
        {
            // Logger is static, so this flag affects every wrapper, and LoadScript clears it after
            // the next run.
            Logger.ForceLogging = enableLogging;

            GC.KeepAlive(this);
        }

        public void InitializeDomain(UInt32 domainID)
        {
            this._cSharpScript.InitializeDomain(domainID);

            GC.KeepAlive(this);
        }

        public void ResetAppDomain()
        {
            this._cSharpScript.ResetAppDomain();

            GC.KeepAlive(this);
        }

        public void AddConstantBOOL(String parentObjectName, String constantName, [MarshalAs(UnmanagedType.U1)] bool constantValue)
        {
            // Registers a read-only property holding the boolean, since createSetter is false.
            this._cSharpScript.AddProperty(parentObjectName, constantName, (object)constantValue, false);

            GC.KeepAlive(this);
        }

        public void AddErrorCallback()
        {
            evrilix.CSharpScript.Utilities.ErrorHandler errorHandler = new evrilix.CSharpScript.Utilities.ErrorHandler(ErrorHandlerWrapper);
            this._cSharpScript.AddErrorCallback(errorHandler);

            GC.KeepAlive(this);
        }

        public void AddHostObject(String objectName, object dispatch, ValueType processID)
        {
            // The object is listed before the engine call, so it is still released after the next
            // run even if the call throws; Convert.ToUInt32 throws for a negative processID such
            // as -1.
            this._comObjects.Add(dispatch);
            this._cSharpScript.AddHostObject(objectName, dispatch, Convert.ToUInt32(processID));

            GC.KeepAlive(this);
        }

        public void AddMethod(String parentObjectName, String methodName)
        {
            this._cSharpScript.AddMethod(parentObjectName, methodName);

            GC.KeepAlive(this);
        }

        public void AddProperty(String parentObjectName, String propertyName, [MarshalAs(UnmanagedType.U1)] bool createSetter)
        {
            // The property starts with a null value; createSetter decides whether scripts can
            // assign it.
            this._cSharpScript.AddProperty(parentObjectName, propertyName, (object)null, createSetter);

            GC.KeepAlive(this);
        }

        public void SetOption(String optionName, String optionValue)
        {
            // Option names are matched case-sensitively and unknown names are ignored; boolean
            // options accept true or false in any casing, and any other text leaves the setting
            // unchanged.
            if (optionName == "evrilixCSharpScriptCacheDir")
                evrilix.CSharpScript.Engine.Cache.CacheFileLocation = optionValue;
            else if (optionName == "evrilixCSharpScriptCacheSize")
            {
                int cacheSize = 0;
                // A value that does not parse, such as "10MB", leaves the cache size as it was;
                // "50" sets it to 50.
                if (Int32.TryParse(optionValue, out cacheSize))
                    evrilix.CSharpScript.Engine.Cache.CacheSize = cacheSize;
            }
            else if (optionName == "evrilixCSharpScriptUseErrorCallback")
            {
                if (optionValue.ToLower() == "true")
                    CSharpScriptEngine.UseErrorCallback = true;
                else if (optionValue.ToLower() == "false")
                    CSharpScriptEngine.UseErrorCallback = false;
            }
            else if (optionName == "AllowDebug")
            {
                if (optionValue.ToLower() == "true")
                    this._cSharpScript.AllowDebug = true;
                else if (optionValue.ToLower() == "false")
                    this._cSharpScript.AllowDebug = false;
            }
            else if (optionName == "evrilixCSharpScriptKeepAppDomainsLoaded")
                this._cSharpScript.KeepAppDomainsLoaded = true;
            else if (optionName == "evrilixCSharpScriptUnloadFinishedPersistentAppDomains")
            {
                // For this option and the one above, the value is ignored; only the name chooses
                // between keeping and unloading.
                this._cSharpScript.KeepAppDomainsLoaded = false;
                this._cSharpScript.UnloadFinishedPersistentAppDomains();
            }

            GC.KeepAlive(this);
        }

        public void SkipAssemblyCopy([MarshalAs(UnmanagedType.U1)] bool skipCopy)
        {
            this._cSharpScript.SkipAssemblyCopy(skipCopy);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Read by ProcessScript on each LoadScript call, so it must be set before the script is
        /// loaded.
        /// </summary>
        public bool bIncludeDebugInformation = false;

        /// <summary>
        /// Holds the host objects from AddHostObject until LoadScript releases them with
        /// FinalReleaseComObject and clears the list.
        /// </summary>
        private List<object> _comObjects = new List<object>();

        /// <summary>
        /// Only disposing set to true frees the unmanaged structure; with false, nothing is
        /// released.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.ReleaseUnmanagedWrapper();
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed because the unmanaged structure has just been freed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
