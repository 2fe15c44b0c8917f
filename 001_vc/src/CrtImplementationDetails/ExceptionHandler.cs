/*
 * Supports C++ module load failures and module teardown. ModuleLoadException reports a load
 * failure. Its subclass also carries a nested exception raised while the first was being handled,
 * keeps it through serialization, and prints both in ToString. ModuleUninitializer is a single
 * instance, built by its static constructor, that hooks domain unload and process exit. It pushes
 * handlers onto a stack under a shared lock and, when either event fires, runs them in last-in,
 * first-out order.
 */
namespace CrtImplementationDetails
{
    using System;
    using System.Collections;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.Serialization;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Security.Permissions;
    using System.Threading;

    [Serializable]
    internal class ModuleLoadException : System.Exception
    {
        // Fields
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        // Methods
        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public ModuleLoadException(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        public ModuleLoadException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Pairs two failures: InnerException holds the primary exception and NestedException holds the
    /// one raised afterwards.
    /// </summary>
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        // Fields
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        private System.Exception _nestedException;

        // Methods
        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Reads back what GetObjectData stored under "NestedException"; the two keys must
            // match, or SerializationInfo.GetValue throws.
            NestedException = (System.Exception) info.GetValue("NestedException", typeof(System.Exception));
            GC.KeepAlive(this);
        }

        public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Stores the nested exception with its declared type so the deserialization
            // constructor can restore it by the same key.
            info.AddValue("NestedException", NestedException, typeof(System.Exception));
            GC.KeepAlive(this);
        }

        public override string ToString()
        {
            // A missing inner or nested exception becomes an empty section rather than failing.
            string innerText = InnerException != null ? InnerException.ToString() : string.Empty;
            string nestedText = NestedException != null ? NestedException.ToString() : string.Empty;
            object[] values = new object[]
            {
                GetType(),
                Message ?? string.Empty,
                innerText ?? string.Empty,
                nestedText ?? string.Empty
            };
            // Example: with message "load failed" and no nested exception, the text has a line
            // with the type and "load failed", then the primary exception between its markers,
            // then empty nested markers.
            string result = string.Format(formatString, values);
            GC.KeepAlive(this);
            return result;
        }

        // Properties
        public System.Exception NestedException
        {
            get
            {
                return _nestedException;
            }
            set
            {
                _nestedException = value;
            }
        }
    }

    internal class ModuleUninitializer : Stack
    {
        // Fields
        private static object @lock;
        internal static ModuleUninitializer _ModuleUninitializer;

        // Methods
        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            // Prepares the constrained region so the finally block that releases the lock is ready
            // before the try begins.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the handler ahead of time so that invoking it during unload does not
                // first need to prepare it.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock object is created before the instance, so it exists before any AddHandler
            // call.
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate serves both events, and the stack is not emptied after a run, so if
            // both events fire, each handler runs once per event.
            EventHandler handler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecurityCritical, PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Stack enumerates from the top, so the handler added last runs first; a throwing
                // handler stops the rest, while the finally blocks still dispose the enumerator
                // and release the lock.
                var enumerator = GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        EventHandler current;
                        current = (EventHandler) enumerator.Current;
                        current(source, arguments);
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }
    }

	[Serializable]
	internal class OpenMPWithMultipleAppdomainsException : System.Exception
	{
		protected OpenMPWithMultipleAppdomainsException (SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary>
		/// No message is passed, so the base exception's default message is used.
		/// </summary>
		public OpenMPWithMultipleAppdomainsException()
		{
		}
	}
}
