/*
 * Two dockable tool views for CAD perspectives, each listing by attribute the perspectives that
 * show it. The aerial view subscribes to active-document changes at construction and, on each
 * change, hands its overview control the VectorDraw document behind the new document along with
 * the view itself. A document that is not a DWG document backed by VectorDraw passes null instead.
 * The property editor view docks on the right with auto-hide visible and gets a fresh property
 * editor view model as its data context.
 */
using Talrovel.Messages.Services;
using Talrovel.Studio.CadApi.DwgDocumentProvider;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.ServiceLocation;
using Talrovel.Studio.Hydraulic.Cad.Controls;
using Talrovel.Studio.Hydraulic.Cad.ViewModels;
using Talrovel.Studio.UI.WPF.Document;
using Talrovel.Studio.UI.WPF.Views;
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using vdWinDialog;


namespace Talrovel.Studio.Hydraulic.Cad.ToolViews
{
  /// <summary>
  /// Represents the Cad overlay view.
  /// </summary>
  [ToolViewBehavior(PerspectiveId = "HeizlastZeichnenPerspective")]
  [ToolViewBehavior(PerspectiveId = "DokumentierenPerspective")]
  [ToolViewBehavior(PerspectiveId = "DpniDrawPerspective")]
  [ToolViewBehavior(PerspectiveId = "DpniEditPerspective")]
  [ToolViewBehavior(PerspectiveId = "DpniCalculatePerspective")]

  [ToolViewBehavior(PerspectiveId = "DpniAnalysePerspective")]
  [ToolViewBehavior(PerspectiveId = "DpniSimulatePerspective")]
  [ToolViewBehavior(PerspectiveId = "DpniDocumentPerspective")]
  [ToolViewBehavior(PerspectiveId = "DpniLabelPerspective")]

  public partial class CadAerialToolView : ToolView
  {
    private readonly ToolViewManager _toolViewManager;

    /// <inheritDoc />
    public CadAerialToolView(IGlobalEventAggregator globalEventAggregator, ToolViewManager toolViewManager)
		{
      _toolViewManager = toolViewManager;
      // The handler writes to CadAerialViewControl, which the XAML creates in InitializeComponent
      // below.
      globalEventAggregator.Subscribe<ActiveDocumentChangedEvent>(OnActiveDocumentChanged);

    
      InitializeComponent();
		}

		/// <summary>
		/// Method is called when an active document in Studio changes.
		/// It checks if the document is a CAD document. 
		/// </summary>
    private void OnActiveDocumentChanged(ActiveDocumentChangedEvent e)
		{
         DwgDocument dd = e.Sender as DwgDocument;
         // Both casts chain through ?., so a non-DWG sender or a non-VectorDraw CAD document
         // yields null rather than throwing.
         VectorDrawDocument vd = dd?.CadDocument as VectorDrawDocument;

			// A null here hands the control no document when a non-CAD document becomes active.
			CadAerialViewControl.CadDocument = vd;
			
			// Set again on every change, so the control always points back to this tool view.
			CadAerialViewControl.ToolView = this;
			
		}
  }



  [ToolViewBehavior(PerspectiveId = "HeizlastZeichnenPerspective")] 
  [ToolViewBehavior(PerspectiveId = "DpniDrawPerspective")]
  public partial class CadPropertyEditorView : ToolView
  {
    /// <inheritDoc />
    public CadPropertyEditorView()
      : base(ViewDockingLocation.Right, isAutoHideVisible: true)
    {
      InitializeComponent();
      // The view model is built with two null arguments.
      DataContext = new CadPropertyEditorViewModel(null, null);
      // Declares the view model type in addition to the instance assigned to DataContext above.
      SetViewModelType(typeof(CadPropertyEditorViewModel));
    }
  }
}
