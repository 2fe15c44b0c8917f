/*
 * Base class for the KTS wizard pages that connects each page to a document state controller. The
 * controller factory is resolved in the constructor, and the controller itself is created on first
 * use and then cached. All document-related properties read through that controller's
 * KtsDocumentData, and activating a page writes its PageIndex there.
 */
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.Studio.KTS.Contracts;
using Talrovel.Studio.KTS.DokumentHandling;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.KTS.ViewModels.WizardPages
{
    public abstract class KtsWizardPageViewModel : WizardPageViewModel
    {
        private IKtsDocumentStateController _ktsDocumentStateController;

        /// <summary>
        /// Created on first access and then kept. Replacing the factory afterwards has no effect on
        /// this page.
        /// </summary>
        internal IKtsDocumentStateController KtsDocumentStateController => _ktsDocumentStateController ??
                                                                     (_ktsDocumentStateController =
                                                                         KtsDocumentStateControllerFactory.Create());

        internal IFactory<IKtsDocumentStateController> KtsDocumentStateControllerFactory { get; set; }

        protected KtsWizardPageViewModel(string title, int pageIndex) : base(title)
        {
            // The factory has to be set here, before any property reads
            // KtsDocumentStateController. Otherwise the lazy creation would dereference null.
            KtsDocumentStateControllerFactory = ServiceLocator.Resolve<IFactory<IKtsDocumentStateController>>();
            PageIndex = pageIndex;
            Image = Common.Graphics.ImageHelper.CreateBitmapImageFromResource(this, "Images/KTS_128.png");
            PropertyValidator = new Validation.PropertyValidator(this);
        }

        public BerechnungsOptionen BerechnungsOptionen => KtsDocumentStateController.KtsDocumentData.BerechnungsOptionen;

        public bool BerechnungsoptionenModified
        {
            get
            {
                // Delegates to the controller, so the flag is not stored per page.
                // ErgebnisGridViewModel reads it to decide whether to recalculate.
                return KtsDocumentStateController.BerechnungsoptionenModified;
            }
            set
            {
                KtsDocumentStateController.BerechnungsoptionenModified = value;
            }
        }

        public KtsDocumentData KtsDocumentData => KtsDocumentStateController.KtsDocumentData;

        protected override string GetSummaryText()
        {
            return string.Empty;
        }

        protected override void OnActivatePage()
        {
            // Stores the index passed to the constructor, such as 1 or 5, as the document's active
            // page.
            KtsDocumentData.AktiveWizardPageIndex = PageIndex;
        }
    }
}
