/*
 * Plugin entry point for DWG support. On load it registers the document type provider, the CAD
 * configuration view and each external CAD application found installed with an executable. Because
 * it subscribes in its constructor, every document opening event reaches it, and for a DWG
 * document it registers that document's CAD services, editor and drawing in the document's own
 * container before loading the CAD document's extensions.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Talrovel.Common.Graphics;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.EntityModel;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Services;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ImageHighlighting;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.PluginModel;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
  public class DwgPlugin : TalrovelPlugin
  {
    private readonly DocumentTypeProviderRegistry _documentTypeProviderRegistry;
    private readonly IUnityContainer _unityContainer;

    public DwgPlugin(DocumentTypeProviderRegistry documentTypeProviderRegistry, IGlobalEventAggregator globalEventAggregator, IUnityContainer unityContainer)
      : base("DWG Document Provider", "DWG Document Unterstützung für Talrovel STUDIO")
    {
      _documentTypeProviderRegistry = documentTypeProviderRegistry;
      _unityContainer = unityContainer;
      // The subscription is made at construction, before OnLoadingPlugin runs.
      globalEventAggregator.Subscribe<DocumentOpeningEvent>(OnDocumentOpening);
      SetImage("Images/drawing_32.png");
    }

    private void OnDocumentOpening(DocumentOpeningEvent e)
    {
      // Only IDwgDocument senders are handled; the three services become container-controlled
      // singletons in the opening document's own container.
      var dwgDocument = e.Sender as IDwgDocument;
      if (dwgDocument != null)
      {
        e.UnityContainer.RegisterType<ICadAccentuationService, CadAccentuationService>(new ContainerControlledLifetimeManager());
        e.UnityContainer.RegisterType<ICadObjectAnzeigeService, CadObjectAnzeigeService>(new ContainerControlledLifetimeManager());
        e.UnityContainer.RegisterType<ICadImageHighlightService, CadImageHighlightService>(new ContainerControlledLifetimeManager());
        // The as cast hands the editor null when CadDocument is not a VectorDrawDocument.
        var cadEditor = new VectorDrawCadEditor(dwgDocument.CadDocument as VectorDrawDocument);
        e.UnityContainer.RegisterInstance<ICadEditor>(cadEditor);
        e.UnityContainer.RegisterInstance<IDrawing>(cadEditor.Drawing);
        // Extensions load last, after the editor and its drawing are resolvable.
        dwgDocument.CadDocument.LoadCadDocumentExtensions();
      }
    }

    public override IEnumerable<KeyValuePair<string, string>> GetInfos()
    {
      // One entry per installed CAD version, mapping display name to version number.
      foreach (var item in CadVersionRegistry.Instance.InstalledVersions)
        yield return new KeyValuePair<string, string>(item.DisplayName, item.VersionNr.ToString());
    }

    public override void OnLoadingPlugin()
    {
      base.OnLoadingPlugin();
      _documentTypeProviderRegistry.RegisterProvider(new DwgDocumentProvider());
      // A named UserControl registration keyed by CadConfiguration's full type name.
      _unityContainer.RegisterType<UserControl, Views.CadConfigurationControl>(typeof(CadConfiguration).FullName);
      RegisterExternalDwgApplications();
    }


    private void RegisterExternalDwgApplications()
    {
      foreach (var cadSystem in CadSystemConstants.CadSystemProperties)
      {
        // On a 64-bit OS x86-only systems fail this test; on a 32-bit OS x64-only systems are
        // skipped below, and anything else is considered on either.
        if (cadSystem.RunOnOs != OsType.x86 || !System.Environment.Is64BitOperatingSystem)
        {
          if (cadSystem.RunOnOs == OsType.x64 && !System.Environment.Is64BitOperatingSystem)
            continue;

          var cadDll = new ExternCadVersion()
          {
            DisplayName = cadSystem.DisplayName,
            Name = cadSystem.Name,
            VersionNr = cadSystem.VersionNr,
            RegistryKey = cadSystem.RegistryKey,
            AppProgID = cadSystem.AppProgId,
            ArxFile = cadSystem.ArxFile,
            Image = new LazyLoadedImage(this, cadSystem.ImageName),
            CadRegistryPath = cadSystem.RegistryPath
          };

          // A version is registered only if it reports itself installed and an executable path is
          // found for its CAD type.
          if (cadDll.IsInstalled())
          {
            var cadExePath = cadDll.TryGetCadExePath(cadSystem.CadType);
            if (!string.IsNullOrEmpty(cadExePath))
            {
              cadDll.CadExePath = cadExePath;
              CadVersionRegistry.Instance.RegisterCadVersion(cadDll);
            }
          }
        }
      }
    }
  }
}
