using System;
using System.Collections.Generic;
using Talrovel.Studio.CadApi.Configuration;

namespace Talrovel.Studio.CadApi.DocumentHandling
{
    /// <summary>
    /// A started CAD application of a <see cref="CadVersion"/>: it opens engine drawing documents as
    /// <see cref="CadDocument"/>s and keeps the active one. A CAD provider derives from it.
    /// </summary>
    public abstract class CadApplication : ICadApplication
    {
        /// <summary>
        /// Maps each abstract CAD object type to the provider's adapter type (filled by RegisterAdapters).
        /// </summary>
        protected readonly Dictionary<Type, Type> _Adapters = new Dictionary<Type, Type>();

        protected CadApplication(CadVersion version)
        {
            Version = version;
        }

        public event EventHandler ApplicationClosing;

        public CadDocument ActiveDocument { get; set; }

        public CadVersion Version { get; private set; }

        public abstract void Close();

        /// <summary>
        /// Opens the engine document in this application and makes it the active document.
        /// </summary>
        public CadDocument EditDocument(IDwgDocument engineDoc)
        {
            var cadDocument = OpenFile(engineDoc);
            if (cadDocument != null)
            {
                cadDocument.Activate();
            }

            return cadDocument;
        }

        public abstract void Focus();

        public abstract IntPtr GetCadWindowHandle();

        public abstract CadDocument OpenFile(IDwgDocument engineDocument);

        public abstract void RegisterAdapters();

        public abstract void SetCommandLineText(string prompt);

        public virtual void Start()
        {
            RegisterAdapters();
        }

    }
}
