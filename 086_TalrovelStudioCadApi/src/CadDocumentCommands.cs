/*
 * Declares the set of commands that a concrete CAD front end must implement for one CadDocument.
 * The constructor binds the document once, and the Document property exposes it to subclasses and
 * callers without letting outside code replace it. Every command is abstract and takes no
 * parameters, so an implementation must gather any points, objects or options it needs on its own,
 * for example from the bound document. The regions only group commands by menu and impose no call
 * order. CalculateArea is the only command that returns a result, as a string.
 */
using System.Diagnostics.CodeAnalysis;

using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.CadApi
{
    /// <summary>
    /// A subclass must override every abstract member below before it can be instantiated, so
    /// adding a member here breaks each existing implementation until it supplies an override.
    /// </summary>
    public abstract class CadDocumentCommands
    {
        /// <summary>
        /// Protected, so only a derived command set can be created. The document is stored as given
        /// with no null check, so a null here only shows up later, when a command reads Document.
        /// </summary>
        protected CadDocumentCommands(CadDocument document)
        {
            Document = document;
        }
        
        /// <summary>
        /// The private setter means only this class could reassign the property, and only the
        /// constructor does, so a command set stays tied to the document it was built with.
        /// </summary>
        public CadDocument Document { get; private set; }

        #region Draw Menu

    #region Draw Submenu

        /// <summary>
        /// Like every draw command here, this one receives no geometry, so the override must obtain
        /// all of its input itself.
        /// </summary>
        public abstract void DrawCircleDiam();

        public abstract void Draw2PCircle();

        public abstract void Draw3PCircle();

        public abstract void Draw2TanCircle();

        public abstract void Draw3TanCircle();

        public abstract void DrawArcText();

        public abstract void DrawMultiLine();

        public abstract void DrawSpline();
        
    #endregion

        public abstract void DrawArc();

        public abstract void DrawCircle();

        public abstract void DrawEllipse();

        public abstract void DrawImage();

        public abstract void DrawLeader();

        public abstract void DrawLine();

        public abstract void DrawMultilineText();

        public abstract void DrawPoint();

        public abstract void DrawPolyLine();

        public abstract void DrawRay();

        public abstract void DrawRayInfinite();

        public abstract void DrawRectangle();

        public abstract void DrawText();

        #endregion

        #region Modify Menu

    #region Modify Submenu

        /// <summary>
        /// The array commands, and the edit commands after them, receive no selection. An override
        /// has to take the objects it acts on from its own source, such as the document.
        /// </summary>
        public abstract void ArrayPolar();

        public abstract void ArrayRectangular();

        #region Edit Submenu

        public abstract void Break();

        public abstract void Explode();

        public abstract void Fillet();
        public abstract void Chamfer();
        public abstract void Offset();

        public abstract void Rotate3D();

        public abstract void Scale();

        public abstract void Slice();

        public abstract void Trim();

        #endregion
        
    #endregion

        public abstract void Join();

        public abstract void Sketch();

        public abstract void ClipImage();

        public abstract void RevisionCloud();

        #endregion

        #region Dimension Menu

        /// <summary>
        /// Dimension commands return void, so an override that cannot place a dimension has no
        /// return value to signal this and must report it through its own means.
        /// </summary>
        public abstract void AddAlignedDimension();

        public abstract void AddAngularDimension();

        public abstract void AddDiameterDimension();

        public abstract void AddHorizontalDimension();

        public abstract void AddRadialDimension();

        public abstract void AddVerticalDimension();

        public abstract void AddAutoRotatedDimension();

        public abstract void AddLineDimension();

        public abstract void AddArcDimension();

        public abstract void AddPolyLineDimension();

        public abstract void AddContinuousLinearDimension();

        public abstract void AddContinuousStackedDimension();

        #endregion

        #region View Menu

        /// <summary>
        /// The view, render-mode and zoom commands share no state here. Whatever view they change
        /// belongs entirely to the implementation.
        /// </summary>
        public abstract void SetViewPointToBack();

        public abstract void SetViewPointToBottom();


        public abstract void SetViewPointToFront();

        public abstract void SetViewPointToLeft();

        public abstract void SetViewPointToNorthEast();

        public abstract void SetViewPointToNorthWest();

        public abstract void SetViewPointToRight();

        public abstract void SetViewPointToSouthEast();

        public abstract void SetViewPointToSouthWest();

        public abstract void SetViewPointToTop();

        public abstract void Start3DRotation();

        public abstract void SetRenderModeToHide();

        public abstract void SetRenderModeToRender();

        public abstract void SetRenderModeToShade();

        public abstract void SetRenderModeToShadeOn();

        public abstract void SetRenderModeToWire2D();

        public abstract void SetRenderModeToWire();

        public abstract void ZoomAll();

        public abstract void ZoomExtend();

        public abstract void ZoomIn();

        public abstract void ZoomOut();

        public abstract void ZoomPrevious();

        public abstract void ZoomWindow();

        public abstract void ZoomToObject();
        
        public abstract void ZoomToSelection();

        public abstract void BkView();

        public abstract void BkWorld();

        public abstract void ZoomLimits();

        #endregion

        #region Tools Menu

        public abstract void AddAttribute();

        public abstract void Bhatch();

        /// <summary>
        /// This is the only command with a result. Callers receive the area as a string, so any
        /// formatting or units are decided by the override, not by the caller.
        /// </summary>
        public abstract string CalculateArea();

        public abstract void CalculateDistance();

        public abstract void EditAttribute();

        public abstract void ImportPdf();

        public abstract void ExportToPdf();

        public abstract void PlotPdf();

        public abstract void InsertBlock();

        public abstract void MakeBlock();

        public abstract void Purge();

        public abstract void ShowId();
        
        public abstract void ToBack();

        public abstract void ToFront();

        public abstract void WriteBlock();

        public abstract void SearchText();

        #endregion

        #region Draw 3D Menu

        public abstract void Draw3DBox();

        public abstract void Draw3DCone();

        public abstract void Draw3DFace();

        public abstract void Draw3DMesh();

        public abstract void Draw3DSphere();

        public abstract void DrawTorus();

        #endregion

        #region Mesh Menu

        public abstract void CutPolyFace();

        #endregion

        #region Solids Menu

        public abstract void AddSectionClip();

        public abstract void Thickness();

        public abstract void HideEdges();

        public abstract void RemoveFaces();

        public abstract void Volume();

        public abstract void Union();

        public abstract void Intersection();

        public abstract void Substraction();

        public abstract void ReverseSubsctraction();

        #endregion

        /// <summary>
        /// Commands outside any region, such as redraw, clipboard, undo and divide, are part of the
        /// same contract and must also be overridden.
        /// </summary>
        public abstract void Redraw();

        public abstract void Regenerate();

        public abstract void ClipboardCopy();

        public abstract void ClipboardCut();

        public abstract void ClipboardPaste();

        public abstract void CopyWithBasePoint();

        public abstract void Redo();

        /// <summary>
        /// Undo and Redo are declared separately and share nothing in this class, so any history
        /// they act on is kept by the implementation.
        /// </summary>
        public abstract void Undo();

        public abstract void Divide();

        public abstract void DivideToCurves();
    }
}
