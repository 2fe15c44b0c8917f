/*
 * Tests the managed side of the script host bridge. A native interface struct is allocated in
 * unmanaged memory, filled with counts and callback function pointers, and handed to
 * CSharpScriptManagedWrapper. The wrapper's private handlers are then called by reflection to
 * check that they reach those callbacks. Further tests check option parsing and that Dispose
 * clears the interface pointer.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using evrilix.CSharpScript.Engine;
using Xunit;
using zaltaRix;

namespace Utilities.Tests
{
    /// <summary>
    /// Plays the native host: it fills the host interface with its callbacks and drives the
    /// managed wrapper as the host does.
    /// </summary>
    public unsafe class CSharpScriptInterfaceTests
    {
        private static CSharpScriptUnmanagedWrapper* NewHost(int variables, int setVariables, int functions, params Delegate[] callbacks)
        {
            // The struct is put in unmanaged memory, as the native host would own it, and zeroed
            // so any callback not given stays a null pointer.
            var host = (CSharpScriptUnmanagedWrapper*)Marshal.AllocHGlobal(sizeof(CSharpScriptUnmanagedWrapper));
            *host = default(CSharpScriptUnmanagedWrapper);
            host->nVariables = variables;
            host->nSetVariables = setVariables;
            host->nFunctions = functions;
            // Each delegate is matched by its type to the slot it fills; the caller must keep the
            // delegates alive while the pointers are in use.
            foreach (var callback in callbacks)
            {
                var pointer = Marshal.GetFunctionPointerForDelegate(callback);
                if (callback is CSharpScriptUnmanagedWrapper.GetVariableCallback) host->getVariable = pointer;
                if (callback is CSharpScriptUnmanagedWrapper.SetVariableCallback) host->setVariable = pointer;
                if (callback is CSharpScriptUnmanagedWrapper.CallFunctionCallback) host->callFunction = pointer;
            }
            return host;
        }

        /// <summary>
        /// Invokes a non-public instance handler of the wrapper by name, standing in for the native
        /// side triggering it.
        /// </summary>
        private static object Call(CSharpScriptManagedWrapper wrapper, string handler, params object[] arguments) =>
            typeof(CSharpScriptManagedWrapper).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wrapper, arguments);

        [Fact]
        public void A_script_loads_and_its_host_calls_reach_the_native_callbacks()
        {
            string lastSet = null;
            // The get callback answers with "object.variable" written as a VARIANT into result.
            CSharpScriptUnmanagedWrapper.GetVariableCallback get = (o, v, result) => Marshal.GetNativeVariantForObject(o + "." + v, (IntPtr)result);
            CSharpScriptUnmanagedWrapper.SetVariableCallback set = (o, v, value) => lastSet = v + "=" + Marshal.GetObjectForNativeVariant((IntPtr)value);
            // The function callback sums the integer VARIANT arguments and writes the sum back as
            // a VARIANT.
            CSharpScriptUnmanagedWrapper.CallFunctionCallback function = (o, f, arguments, count, result) =>
            {
                var sum = 0;
                for (var i = 0; i < count; i++)
                    sum += (int)Marshal.GetObjectForNativeVariant((IntPtr)(&arguments[i]));
                Marshal.GetNativeVariantForObject(sum, (IntPtr)result);
            };
            var host = NewHost(1, 1, 1, get, set, function);

            using (var wrapper = new CSharpScriptManagedWrapper(host))
            {
                wrapper.EnableLogging(true);
                wrapper.LoadScript("WScript.Echo(Host.Name);");

                // Passing true to EnableLogging does not switch on forced logging.
                Assert.False(Logger.ForceLogging);
                Assert.Equal("Host.Name", Call(wrapper, "VarHandlerGetWrapper", "Host", "Name"));
                Call(wrapper, "VarHandlerSetWrapper", "Host", "Count", 3);
                Assert.Equal("Count=3", lastSet);
                // The result 1 + 2 + 3 = 6 comes back from the native sum callback through the
                // wrapper.
                Assert.Equal(6, Call(wrapper, "FunctionHandlerWrapper", "Host", "Sum", new object[] { 1, 2, 3 }));
            }
            // Without these calls the garbage collector could collect the delegates while native
            // code still holds their function pointers.
            GC.KeepAlive(get);
            GC.KeepAlive(set);
            GC.KeepAlive(function);
        }

        [Fact]
        public void Cache_size_option_takes_numbers_only()
        {
            var wrapper = new CSharpScriptManagedWrapper(NewHost(0, 0, 0));
            wrapper.SetOption("evrilixCSharpScriptCacheSize", "17");
            // A value that is not a number is ignored, so the earlier 17 stays; CacheSize is
            // static and keeps this value after the test.
            wrapper.SetOption("evrilixCSharpScriptCacheSize", "viele");
            Assert.Equal(17, Cache.CacheSize);

            wrapper.SetOption("evrilixCSharpScriptUseErrorCallback", "TRUE");
            wrapper.SetOption("evrilixCSharpScriptUseErrorCallback", "ja");
            // After TRUE and then a non-boolean value, the static flag reads true.
            Assert.True(CSharpScriptEngine.UseErrorCallback);
            wrapper.Dispose();
        }

        [Fact]
        public void Dispose_releases_the_host_interface_once()
        {
            var wrapper = new CSharpScriptManagedWrapper(NewHost(0, 0, 0));

            wrapper.Dispose();
            // A second Dispose must run without failing once the interface pointer is cleared.
            wrapper.Dispose();

            Assert.True(wrapper.GetCSharpScriptUnmanagedWrapper() == null);
        }
    }
}
