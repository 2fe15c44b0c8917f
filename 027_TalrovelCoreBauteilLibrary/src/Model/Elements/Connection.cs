using System.Collections.Generic;

namespace Talrovel.Core.BauteilLibrary.Model.Elements
{
    /// <summary>
    /// A connection point of a symbol: where pipes of the given layers join it.
    /// </summary>
    public class Connection : GraphicElement
    {
        public string Name { get; set; }

        public ConnectionType Type { get; set; }

        /// <summary>The connection type as its name (Out, In, Neutral), as a pipe-network connection holds it.</summary>
        public string TypeString => Type.ToString();

        public decimal X { get; set; }

        public decimal Y { get; set; }

        public List<string> Layers { get; } = new List<string>();

        /// <summary>The connection point as a 3D point (z = 0).</summary>
        public System.Windows.Media.Media3D.Point3D InsertionPoint => new System.Windows.Media.Media3D.Point3D((double)X, (double)Y, 0);

        public bool Visible { get; set; }

        /// <summary>The layer names, comma-separated (one name when the connection lies on one layer).</summary>
        public string LayerString => string.Join(",", Layers);

        /// <summary>The geodetic height of the connection above the symbol's insertion point.</summary>
        public double GeodeticHeight { get; set; }
    }
}
