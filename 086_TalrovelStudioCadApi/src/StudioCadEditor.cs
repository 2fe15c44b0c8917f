/*
 * Implements ICadEditor over one injected ICadDocument. Block insertion, creating and adding
 * external blocks, picking a frame, getting and setting the selection, redraw and regeneration are
 * passed on to the document or its UserActions. Along the way it converts raw handles to CadHandle
 * and turns the key that ended an insertion into a cancelled flag.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.DocumentHandling;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi
{
    public class StudioCadEditor : ICadEditor
    {
        private readonly ICadDocument _cadDocument;

        public StudioCadEditor(ICadDocument cadDocument)
        {
            _cadDocument = cadDocument;
        }

        public CadHandle InsertLine()
        {
            throw new NotImplementedException("StudioCadEditor.InsertLine: Implementierung fehlt");
        }

        public CadHandle TryInsertBlockReference(string prompt, CadBlockReference cadBlockReference, out bool cancelled, double rotationStepInDegree = 0, bool insert = true, bool isMirrored = false, bool disableUndo = true)
        {
            Keys keys;
            // The document reports how the interactive insertion ended as a key. Only Escape
            // counts as cancelled, so any other key gives cancelled = false.
            var handle = _cadDocument.UserActions.TryInsertBlockReference(prompt, cadBlockReference, out keys, rotationStepInDegree, insert, isMirrored, disableUndo);
            cancelled = keys == Keys.Escape;
            // The explicit cast converts the returned handle to CadHandle using the conversion
            // defined for that type.
            return (CadHandle)handle;
        }

        public CadBlock AddExternalBlock(string dwgFileName)
        {
            // Hands back the block loaded from the DWG file by UserActions.
            return _cadDocument.UserActions.AddBlockFromFile(dwgFileName);
        }

        public void InsertPolyLine()
        {
            throw new NotImplementedException("StudioCadEditor.InsertPolyLine: Implementierung fehlt");
        }

        public CadHandle InsertBlock(string blockId, CadLayerId cadLayerId)
        {
            throw new NotImplementedException("StudioCadEditor.InsertBlock: Implementierung fehlt");
        }
        
        public CadHandle[] GetUserSelection(string message, bool singleOnly = false)
        {
            throw new NotImplementedException("StudioCadEditor.GetUserSelection: Implementierung fehlt");
        }
        
        public Point3d? StartOnePointSelection(string prompt)
        {
            throw new NotImplementedException("StudioCadEditor.StartOnePointSelection: Implementierung fehlt");
        }

        public CadLine StartTwoConnectedPointSelection(string prompt, string layerId = null, Point3d? startPoint = null)
        {
            throw new NotImplementedException("StudioCadEditor.startPoint: Implementierung fehlt");
        }

        public bool CreateExternalBlock(string path)
        {
            return _cadDocument.UserActions.CreateExternalBlock(path);
        }

        public CadHandle[] GetSelectedHandles()
        {
            // Each raw handle from the document is wrapped in a new CadHandle. An empty selection
            // gives an empty array.
            return _cadDocument.GetSelectedHandles().Select(h => new CadHandle(h)).ToArray();
        }

        public void SetSelectedHandles(IEnumerable<CadHandle> handles)
        {
            // The CadHandle sequence is passed to the document without any conversion.
            _cadDocument.SetSelectedHandles(handles);
        }

        public BoundingBox GetSelectedBoundingBox(string corner1Message, string corner2Message, double scaleFactor)
        {
            // The user picks two corners through the document's frame creation, with one prompt
            // per corner. The resulting box is returned as is.
            return _cadDocument.UserActions.StartFrameCreation(corner1Message, corner2Message);
        }
        
        public CadHandle[] GetUserWindowSelection(string prompt1, string prompt2, double scaleFactor, bool crossingMode)
        {
            throw new NotImplementedException();
        }

        public CadHandle[] GetWindowSelection(string prompt1, string prompt2, double scaleFactor, bool crossingMode)
        {
            return new CadHandle[0];
        }

        public void SetPrompt(string prompt)
        {
            throw new NotImplementedException("StudioCadEditor.SetPrompt: Implementierung fehlt");
        }

        public void Redraw()
        {
            // Redraw only asks the document for a redraw, whereas Regen calls Regenerate directly.
            _cadDocument.RequestRedraw();
        }

        public void Regen()
        {
            _cadDocument.Regenerate();
        }

        /// <summary>
        /// Drawing and UserActions are read from the document on every access, not stored here.
        /// </summary>
        public IDrawing Drawing => _cadDocument.Drawing;

        /// <summary>
        /// Plain auto-property with no logic in this class.
        /// </summary>
        public bool IgnorePerspectiveSelectionHandling
        {
            get;
            set;
        }

        public ICadUserActions UserActions => _cadDocument.UserActions;
    }
}
