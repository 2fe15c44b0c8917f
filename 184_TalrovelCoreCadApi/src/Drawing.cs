/*
 * Abstract base for one open drawing. It exposes repositories for blocks, objects, xrefs, layers,
 * line types and text styles, and subclasses for each CAD engine implement undo, filters, bounding
 * boxes, bitmaps and redraw control. CadTransaction calls its undo methods and CadFilter reads its
 * DrawingInfo scale. Change notifications go through OnDrawingChanged, OnDrawingObjectErased and
 * OnDrawingObjectModified. All three are muted while BlockModifyEvents is true.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi {
    /// <summary>
    /// Stellt den aktuellen Zustand eines geöffneten CAD Zeichnungsfiles dar.
    /// </summary>
    public abstract class Drawing : IDrawing {

        /// <summary>
        /// The repositories stay null until a subclass assigns them through the protected setters.
        /// </summary>
        protected Drawing() {
        }

        /// <summary>
        ///  Standardimplementierung des Event DrawingChanged,
        ///  das auslöst, wenn Objekte manipuliert wurden.
        /// </summary>
        public event EventHandler DrawingChanged;
        
        /// <summary>
        /// Wird ausgelöst, wenn ein Objekt gelöscht wurde
        /// </summary>
        public event EventHandler<DrawingObjectEventArgs> ObjectErased;

        /// <summary>
        /// Wird ausgelöst, wenn ein Objekt modifiziert wurde
        /// </summary>
        public event EventHandler<DrawingObjectEventArgs> ObjectModified;

        /// <summary>
        /// Bei True werden die DrawingChanged-Events unterdrückt
        /// </summary>
        public bool BlockModifyEvents { get; set; }

        public abstract IDrawingInfo DrawingInfo { get; }

        /// <summary>
        /// Repository für die Zeichnungsblöcke (Definitionen der Zeichnungselemente, auf die beim Einfügen
        /// referenziert wird)
        /// </summary>
        public ICadBlockRepository Blocks { get; protected set; }

        /// <summary>
        /// Repository für die Zeichnungsobjekte (Die einzelnen konkreten Zeichenelemente auf der Zeichnung)
        /// </summary>
        public ICadObjectRepository CadObjects { get; protected set; }
        
        public ICadXRefRepository CadXrefs { get; protected set; }

        /// <summary>
        /// Repository für die Layersdefinitionen der Zeichnung
        /// </summary>
        public ILayerRepository Layers { get; protected set; }

        /// <summary>
        /// Repository für die Linientypdefinitionen der Zeichnung
        /// </summary>
        public ILineTypeRepository LineTypes { get; protected set; }

        /// <summary>
        /// Repository für die Textstildefinitionen der Zeichnung
        /// </summary>
        public ITextStyleRepository TextStyles { get; protected set; }

        /// <summary>
        /// Erzeugt einen neuen Filter für Zeichnungsobjekte mit den angegebenen Layern
        /// </summary>
        public CadFilter CreateFilter(params string[] layers) {
            var filter = this.CreateFilter();
            foreach (string layer in layers) {
                filter.AddLayerFilter(layer);
            }
            return filter;
        }

        public abstract GraphicPrimitiveAdapter GetAdapter(GraphicPrimitive obj, double scaleFactor);

        public abstract string GetCustomValue(string key);

        public abstract void AddCustomValue(string key, string value);

        /// <summary>
        /// Virtual, so a subclass can return its own collection type. Both CreateHandleCollection
        /// overloads and CadFilter.GetResultHandles go through here.
        /// </summary>
        public virtual CadHandleCollection CreateHandleCollection() {
            return new CadHandleCollection(this);
        }

        /// <summary>
        /// The base does nothing, as does DisableUndo. Engines with undo control override both.
        /// </summary>
        public virtual void EnableUndo() {
        }

        public virtual void DisableUndo() {
        }

        /// <summary>
        /// <para>
        /// Startet eine Undo Transaktion im internen CAD System.
        /// </para>
        /// </summary>
        public abstract bool BeginUndoBlock();

        /// <summary>
        /// <para>
        /// Beendet eine Undo Transaktion im internen CAD System.
        /// </para>
        /// </summary>
        public abstract bool EndUndoBlock();

        /// <summary>
        /// <para>
        /// Beendet und verwirft eine Undo-Transaktion im internen CAD-System
        /// </para>
        /// </summary>
        public abstract bool UndoLastOperation();

        public abstract bool ExplodeHandle(string handle, bool eraseOriginal = true);

        /// <summary>
        /// Goes through the virtual overload, so an overriding collection type is used, and then
        /// adds the handles.
        /// </summary>
        public CadHandleCollection CreateHandleCollection(IEnumerable<CadHandle> handles) {
            var collection = this.CreateHandleCollection();
            collection.Add(handles);
            return collection;
        }
        /// <summary>
        /// Passes straight to CadObjects, which must already have been assigned by the subclass.
        /// </summary>
        public IEnumerable<CadGraphicObject> TryGetCadObjects(List<CadHandle> handles) {
            return this.CadObjects.TryGetCadObjects(handles);
        }
        public abstract BoundingBox GetDrawingExtends();
        public abstract BoundingBox GetTextBoundingBox(string text, double textHeigt, string textStyleId);
        public abstract BoundingBox GetBoundingBox(string cadHandle);

        public abstract void AddBitmap(string fileName, Point3d insertionPointBottomLeft, double imageWidthInMeter,
            double rotation);

        public abstract void DisableRedrawAndActions();
        public abstract void EnableRedrawAndActions();

        public abstract CadFilter CreateFilter();
        
        /// <summary>
        /// Public, unlike the erase and modify helpers, so code outside the subclass can raise
        /// DrawingChanged. With no subscribers nothing happens.
        /// </summary>
        public void OnDrawingChanged() {
            if (!this.BlockModifyEvents)
                this.DrawingChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Protected, so only subclasses report erased or modified objects.
        /// </summary>
        protected void OnDrawingObjectErased(string handle, string layerId) {
            if (!this.BlockModifyEvents)
                this.ObjectErased?.Invoke(this, new DrawingObjectEventArgs(handle, layerId));
        }
        protected void OnDrawingObjectModified(string handle, string layerId) {
            if (!BlockModifyEvents)
                this.ObjectModified?.Invoke(this, new DrawingObjectEventArgs(handle, layerId));
        }
    }

    /// <summary>
    /// Carries the handle and layer id strings of the erased or modified object.
    /// </summary>
    public class DrawingObjectEventArgs : EventArgs {
        public string Handle { get; private set; }
        public string LayerId { get; private set; }

        public DrawingObjectEventArgs(string handle, string layerId) {
            Handle = handle;
            LayerId = layerId;
        }
    }
}
