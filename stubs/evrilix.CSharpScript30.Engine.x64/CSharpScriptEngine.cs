// Stand-in for the outside C# script engine (module evrilix.CSharpScript30.Engine.x64), which
// compiles and runs host scripts in their own app domains and can't be had here. It keeps what
// the interface module hands it (host delegates, objects, properties, methods, settings) and runs
// no script: ProcessScript only keeps the last script text. Members: those the callers use.
using System;
using System.Collections.Generic;
using evrilix.CSharpScript.Utilities;

namespace evrilix.CSharpScript.Engine
{
    public class CSharpScriptEngine
    {
        private readonly Dictionary<string, Delegate> _delegates = new Dictionary<string, Delegate>();
        private readonly Dictionary<string, object> _hostObjects = new Dictionary<string, object>();
        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();
        private readonly List<string> _methods = new List<string>();
        private readonly List<ErrorHandler> _errorHandlers = new List<ErrorHandler>();
        private string _script;
        private uint _domainId;
        private bool _skipAssemblyCopy;

        public static bool UseErrorCallback { get; set; }

        public bool AllowDebug { get; set; }

        public bool KeepAppDomainsLoaded { get; set; }

        public void AddDelegate(string name, Delegate handler) => _delegates[name] = handler;

        public void AddErrorCallback(ErrorHandler errorHandler) => _errorHandlers.Add(errorHandler);

        public void AddHostObject(string objectName, object dispatch, uint processId) => _hostObjects[objectName] = dispatch;

        public void AddMethod(string parentObjectName, string methodName) => _methods.Add(parentObjectName + "." + methodName);

        public void AddProperty(string parentObjectName, string propertyName, object value, bool createSetter) => _properties[parentObjectName + "." + propertyName] = value;

        public void ProcessScript(string code, bool isFile, bool includeDebugInformation) => _script = code;

        public void AbortExecution() => _script = null;

        public void InitializeDomain(uint domainId) => _domainId = domainId;

        public void ResetAppDomain() => _domainId = 0;

        public void UnloadFinishedPersistentAppDomains() => _domainId = 0;

        public void SkipAssemblyCopy(bool skipCopy) => _skipAssemblyCopy = skipCopy;
    }

    /// <summary>
    /// Settings of the compiled-script cache.
    /// </summary>
    public static class Cache
    {
        public static string CacheFileLocation { get; set; }

        public static int CacheSize { get; set; } = Constants.CACHE.DEFAULTCACHEDITEMS;
    }

    public static class Logger
    {
        /// <summary>
        /// Logs the next run whatever the logging settings say.
        /// </summary>
        public static bool ForceLogging { get; set; }
    }
}
