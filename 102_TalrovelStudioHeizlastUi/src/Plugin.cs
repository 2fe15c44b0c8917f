/*
 * Registers the heating and cooling load UI with the studio for DWG files. For the global
 * container, it registers all perspectives from this assembly, a single tool view and a shared
 * symbol library wrapper. For each opened DWG document, it registers the trade view model as a
 * singleton in that document's container. It also resolves one tool view model per document and
 * registers that instance in the document's container.
 */
using Talrovel.Common;
using Talrovel.Core.CadCtrl;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.BauteilLibrary.UI.ViewModels;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Ui.SymbolLibrary;
using Talrovel.Studio.Heizlast.Ui.ToolViews;
using Talrovel.Studio.Heizlast.Ui.ViewModels;
using Talrovel.Studio.Services;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Heizlast.Ui
{
	public class Plugin : TalrovelPlugin
	{
		public Plugin(IProjectServices projectServices) : base("CadEditor UI", "CadEditor UI für Talrovel STUDIO")
		{
			SetImage("Images/ui_32.png");
			// The plugin handles only files with the DWG document extensions.
			SupportedFileExtensions = DwgDocumentFileExtensions;

			// Open Document
			projectServices.DocumentOpened += ProjectServicesOnDocumentOpened;
		}

		public override void RegisterGlobalServices(IUnityContainer unityContainer)
		{
			base.RegisterGlobalServices(unityContainer);

			// Every Perspective subclass in the assembly that contains HeizlastZeichnenPerspective
			// is registered.
			unityContainer.RegisterTypesAssignableFrom<Engine.Perspectives.Perspective>(typeof(Perspectives.HeizlastZeichnenPerspective).Assembly);

			// Registrierung der ToolView für das Heizlast CAD.
			unityContainer.RegisterType<HeizlastToolView>(new ContainerControlledLifetimeManager());

			
			// The wrapper is resolved once and registered as an instance, so later resolves return
			// the same object.
			var wrapper =  unityContainer.Resolve<SymbolLibraryWrapper>();
			unityContainer.RegisterInstance(wrapper);


			// Each resolve of BauteilLibraryViewModel returns the wrapper's
			// SymbolLibraryViewModel, not a new object.
			unityContainer.RegisterType<BauteilLibraryViewModel>(new InjectionFactory(s => wrapper.SymbolLibraryViewModel));


		}

		private void ProjectServicesOnDocumentOpened(object sender, DocumentEventArgs documentEventArgs)
		{
			// Documents that are not IDwgDocument are ignored.
			var document = documentEventArgs.Document as IDwgDocument;
			if (document != null)
			{
				OnDwgDocumentOpened(document);
			}	
		}

		private void OnDwgDocumentOpened(IDocument document)
		{
			// As a per-container singleton, the trade view model is shared by everything in the
			// document that resolves it, including HeizlastToolViewModel's constructor.
			document.UnityContainer.RegisterType<HeizUndKühllastGewerkViewModel>(new ContainerControlledLifetimeManager());
		}

		public override void RegisterDocumentServices(object document, IUnityContainer unityContainer, string documentExtension)
		{
			base.RegisterDocumentServices(document, unityContainer, documentExtension);

			// This direct cast throws for a document that is not an IDwgDocument.
			var dwgDocument = (IDwgDocument)document;
			// Once registered as an instance, this view model is what HeizlastToolView gets when
			// it resolves one from the same document container.
			var heizlastToolViewModel = dwgDocument.UnityContainer.Resolve<HeizlastToolViewModel>();
			dwgDocument.UnityContainer.RegisterInstance(heizlastToolViewModel);
		}
	}
}
