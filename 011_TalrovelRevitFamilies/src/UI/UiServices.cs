/*
 * The catalogue viewer, product selector, ribbon and progress window as the Unity set-up creates
 * them: with the application, library and generator they work with.
 */
using System;
using Autodesk.Revit.UI;
using Talrovel.Revit.Families.Contracts.Interfaces;

namespace Talrovel.Revit.Families.UI
{
    /// <summary>
    /// Only stores the application, the library and the generator handed to its constructor; the
    /// class has no other members.
    /// </summary>
    public class CatalogViewer : ICatalogViewer
    {
        private readonly UIControlledApplication _application;
        private readonly Vdi3805LibrarySingelton _library;
        private readonly IFamilyGenerator _familyGenerator;

        public CatalogViewer(UIControlledApplication application, Vdi3805LibrarySingelton library, IFamilyGenerator familyGenerator)
        {
            _application = application;
            _library = library;
            _familyGenerator = familyGenerator;
        }
    }

    public class ProductSelector : IProductSelector
    {
        private readonly UIControlledApplication _application;
        private readonly Vdi3805LibrarySingelton _library;
        private readonly IFamilyGenerator _familyGenerator;
        /// <summary>
        /// A factory rather than a settings object, so the settings are read each time the delegate
        /// is invoked, not fixed at construction.
        /// </summary>
        private readonly Func<ISettings> _settings;

        public ProductSelector(UIControlledApplication application, Vdi3805LibrarySingelton library, IFamilyGenerator familyGenerator, Func<ISettings> settings)
        {
            _application = application;
            _library = library;
            _familyGenerator = familyGenerator;
            _settings = settings;
        }

        public void Dispose()
        {
        }
    }

    public class RibbonFactory : IRibbonFactory
    {
    }

    /// <summary>
    /// Follows a job's progress while shown: the latest report is kept until disposed.
    /// </summary>
    public class ProgressFactory : IProgressDialog
    {
        /// <summary>
        /// The service whose ProgressChanged event is subscribed between Show and Dispose; it is
        /// null before Show and after Dispose.
        /// </summary>
        private IService _service;

        /// <summary>
        /// Null until the service raises its first progress report, then replaced by each later
        /// one.
        /// </summary>
        public Contracts.ProgressEventArgs Progress { get; private set; }

        /// <summary>
        /// Subscribes to the service's event; Dispose must follow, because the event keeps a
        /// reference to this object until the handler is detached.
        /// </summary>
        public void Show(IService service, string title)
        {
            _service = service;
            _service.ProgressChanged += OnProgressChanged;
        }

        private void OnProgressChanged(object sender, Contracts.ProgressEventArgs e) => Progress = e;

        public void Dispose()
        {
            // The guard lets Dispose run before Show, or a second time, without dereferencing
            // null.
            if (_service != null)
                _service.ProgressChanged -= OnProgressChanged;
            _service = null;
        }
    }
}
