using System.Collections.Generic;
using Talrovel.Core.BauteilLibrary.Model.Elements;

namespace Talrovel.Core.BauteilLibrary.Model
{
    /// <summary>
    /// One view of a symbol (e.g. "schema"), made of graphic elements.
    /// </summary>
    public class Graphic
    {
        public string Id { get; set; }

        public List<GraphicElement> Elements { get; } = new List<GraphicElement>();
    }
}
