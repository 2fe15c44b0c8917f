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

        public decimal X { get; set; }

        public decimal Y { get; set; }

        public List<string> Layers { get; } = new List<string>();
    }
}
