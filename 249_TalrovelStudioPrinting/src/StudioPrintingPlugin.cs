/*
 * Loads a plugin into the studio engine that sets up the List & Label print service factory and
 * registers its print UI and report-options view model factory in the Unity container. When Unity
 * builds that factory, it injects an IViewModelFactory, and Create hands the view model lookup to
 * it.
 */
using Microsoft.Practices.Unity;

using Talrovel.Studio.Engine.PluginModel;

using System.Collections.Generic;
using Talrovel.Printing.UI;
using Talrovel.Printing.ListAndLabel.UI;
using Talrovel.Printing.ListAndLabel.UI.Services;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Studio.Engine.Resolver;


namespace Talrovel.Studio.Printing
  {
  public class StudioPrintingPlugin : TalrovelPlugin
    {
    private readonly IUnityContainer _unityContainer;

    public StudioPrintingPlugin(IUnityContainer unityContainer)
      : base(
        "List & telerik:Label PrintService", "List & telerik:Label PrintService")
      {
      _unityContainer = unityContainer;
      }

    public override void OnLoadingPlugin()
      {
      base.OnLoadingPlugin();
      ListAndLabelPrintServiceFactory.Init();
      //Registrieren der PrintServiceUI Instanz
      _unityContainer.RegisterType<IPrintServiceUI, ListAndLabelPrintServiceUi>();
      // With no lifetime manager given, Unity creates a new instance on each resolve.
      _unityContainer.RegisterType<IReportOptionenEditorViewModelFactory, ReportOptionenEditorViewModelFactory>();
      }
    }

  internal class ReportOptionenEditorViewModelFactory : IReportOptionenEditorViewModelFactory
    {
    private readonly IViewModelFactory _viewModelFactory;

    public ReportOptionenEditorViewModelFactory(IViewModelFactory viewModelFactory)
      {
      _viewModelFactory = viewModelFactory;
      }

    public ReportOptionenEditorViewModel Create(object objekt)
      {
      // The as cast returns null when nothing was resolved or the view model has another type, so
      // callers must check for null.
      return _viewModelFactory.TryResolveViewModel(objekt) as ReportOptionenEditorViewModel;
      }
    }
  }
