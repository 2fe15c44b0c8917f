using System;
using System.Windows;
using Talrovel.Services.ExceptionHandling;
using Talrovel.Services.WatchDog;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.CadApi.Interface;
using VectorDraw.Actions;
using VectorDraw.Generics;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Render;
using VectorDraw.Serialize;
using VectorDraw.WPF.Wrapper;
using DialogResult = Talrovel.Studio.Engine.ViewModels.DialogResult;
using TalrovelWps = Talrovel.Studio.CadApi.DwgDocumentProvider.Properties.Resources;
using TalrovelMessages = Talrovel.Studio.CadApi.DwgDocumentProvider.Views.Datavariant.CadDialogs.Properties.Resources;
using Talrovel.Studio.CadApi.Drawing.Actions;
using vdFigures=VectorDraw.Professional.vdFigures;
using Microsoft.Practices.Unity;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Studio.CadApi.Extensions;
using Talrovel.Studio.CadApi.Extensions.WindowsDock;
using Talrovel.Studio.Engine.Util;
using Talrovel.Studio.CadApi.Extensions.Security;
using Talrovel.Studio.CadApi.Extensions.Special;
using Talrovel.Studio.CadApi.Views.LayerView;
using Talrovel.Studio.CadApi.Security;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine;
using Talrovel.Studio.CadApi.Events;

using DocumentStateType = Talrovel.Studio.Engine.DocumentModel.DocumentStateType;
using BaseDocument = Talrovel.Studio.Engine.DocumentModel.Document;
using IDocument = Talrovel.Studio.CadApi.DocumentHandling.IDocument;
using ISession = Talrovel.Studio.Engine.IExplorerSession;
using DataItem = Talrovel.Studio.Engine.ExplorerModel.DataItem;
using ILayerDefService = Talrovel.Services.Cad.CadConnection.ILayerDefService;
using ApplicationCommand = Talrovel.Studio.Engine.ViewModels.ApplicationCommand;
using CadDocument = Talrovel.Studio.CadApi.DocumentHandling.CadDocument;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
  public class DwgDocument : BaseDocument, DocumentHandling.IDwgDocument
  {
    static DwgDocument()
    {
      DocumentName = TalrovelWps.Name_DwgDocument;
    }
    /// <summary>
    /// Returns the cad document
    /// </summary>
    public CadDocument CadDocument { get; set; } 
    
    public override StudioDialogFactory DialogFactory
     {
       get { return HostApplication.HostWindow.ViewModel.DialogFactory; }
     }

    public override Engine.DocumentModel.IDocumentHostApplication HostApplication
    {
      get { return ApplicationHost.Instance; }
    }

    /// <summary>
    /// Close the current document
    /// </summary>
    /// <returns></returns>
    public override bool Close(bool canCancel = false)
    {
      return true;
    }

    /// <summary>
    /// Carry out any activities connected with the addition of this document to a project.
    /// </summary>
    public override void OnAddedToProject() { }

    /// <summary>
    /// Delete this explorer item
    /// </summary>
    public override void Delete() { }

    /// <summary>
    /// Envokes the cad application and edit the document
    /// </summary>
    public void Edit(CadVersion cadVersion) { }

    /// <summary>
    /// Renames (relocates) this document.
    /// </summary>
    /// <param name="newName">New non qualified name</param>
    public override void Rename(string newName) { }


    public bool canEdit(CadVersion cadVersion)
    {
      bool status = true;
      return status;
    }

    #region DrawingEvents

    /// <summary>
    /// Wird aufgerufen wenn die Zeichnung geschlossen wird.
    /// </summary>
    private void Drawing_DrawingClosed(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Aufgerufen wenn die Zeichnung gesichert wird.
    /// </summary>
    private void Drawing_DrawingSaved(object sender, DrawingSavedEventArgs e)
    {
    }

    /// <summary>
    /// Aufgerufen wenn ein Drawingoobjekt gelöscht wird.
    /// </summary>
    private void Drawing_ObjectErased(object sender, DrawingObjectEventArgs e)
    {
    }

    /// <summary>
    /// Aufgerufen wenn ein Objekt verändert wird.
    /// </summary>
    private void Drawing_ObjectModified(object sender, DrawingObjectEventArgs e)
    {
    }

    #endregion

    #region Methods

    protected override void OnActivated()
    {
    }

    /// <summary>
    /// Check version and edit document
    /// </summary>
    protected override void OnEditDocument()
    {
    }

    protected override void OnSaveAsRecoveryFile()
    {
    }

    public string RecoveryFileName
    {
      get { return null; }
    }



    #endregion
  }
}
