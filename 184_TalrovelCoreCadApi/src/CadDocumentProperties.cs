/*
 * Holds the settings of one drawing: grid and snap spacing, pick box and grip size, mode switches,
 * line type scale and limits. Subclasses store the values for their CAD engine and call
 * OnPropertyChanged from their setters so bound views refresh. The document is fixed at
 * construction.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi {
    /// <summary>
    ///   Properties eines CAD-Zeichnungsdokuments
    /// </summary>
    public abstract class CadDocumentProperties : INotifyPropertyChanged {

        protected CadDocumentProperties(IDrawing document) {
            Document = document;
        }

        public IDrawing Document { get; private set; }

        public abstract double GridSpaceX { get; set; }

        public abstract double GridSpaceY { get; set; }

        public abstract double SnapSpaceX { get; set; }

        public abstract double SnapSpaceY { get; set; }

        public abstract int PickBoxSize { get; set; }

        public abstract int GripSize { get; set; }

        public abstract bool SnapMode { get; set; }

        public abstract bool Ortho { get; set; }

        public abstract bool OsnapMode { get; set; }

        public abstract bool PickAdd { get; set; }

        public abstract double LineTypeScale { get; set; }

        public abstract bool IsCommandActive { get; }

        public abstract bool GridMode { get; set; }

        public abstract bool DrawHatchBoundary { get; set; }

        public abstract BoundingBox Limits { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so a setter can call
        /// OnPropertyChanged() with no argument. With no subscribers nothing is raised.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
