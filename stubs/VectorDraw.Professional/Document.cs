// Stand-in for VectorDraw.Professional.dll (VectorDraw.Professional.vdObjects, vdPrimaries, Components): a
// plain document with its layouts, units, base point and view/user matrices, the members the callers use.
// It is no drawing engine: Open accepts a file that exists and starts an empty model from it.
using System;
using System.IO;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdObjects {
    public partial class vdDocument {
        public enum InsUnitsEnum { Undefined = 0, Inches = 1, Feet = 2, Miles = 3, Millimeters = 4, Centimeters = 5, Meters = 6, Kilometers = 7, Decimeters = 14 }

        public vdDocument() {
            Model = new vdLayout(this, "Model");
            ActiveLayOut = Model;
            ActionLayout = Model;
        }
        public vdLayout Model { get; }
        public vdLayout ActiveLayOut { get; set; }
        public vdLayout ActionLayout { get; set; }
        public gPoint BasePoint { get; set; } = new gPoint();
        public InsUnitsEnum InsUnits { get; set; } = InsUnitsEnum.Millimeters;
        public Matrix View2WorldMatrix { get; set; } = new Matrix();
        public Matrix World2ViewMatrix { get; set; } = new Matrix();
        public Matrix World2UserMatrix { get; set; } = new Matrix();
        public Matrix User2WorldMatrix { get; set; } = new Matrix();
        public bool Open(string fileName) {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return false;
            return true;
        }
    }
}

namespace VectorDraw.Professional.vdPrimaries {
    using VectorDraw.Professional.vdObjects;
    public partial class vdLayout {
        public vdLayout(vdDocument document, string name) { Document = document; Name = name; }
        public vdLayout() { }
        public vdDocument Document { get; private set; }
        public string Name { get; }
        public Box Extents { get; } = new Box();
        public Box GetExtents() => Extents;
    }
}

namespace VectorDraw.Professional.Components {
    using VectorDraw.Professional.vdObjects;
    public class vdDocumentComponent : IDisposable {
        public vdDocument Document { get; } = new vdDocument();
        public void Dispose() { }
    }
}
