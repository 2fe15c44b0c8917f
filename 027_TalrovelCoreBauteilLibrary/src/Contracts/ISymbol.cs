/*
 * Read-only description of how a component is drawn: a bitmap, named flags and layers, its
 * graphics, and whether it shows.
 */
using System.Collections.Generic;

using System.Drawing;

using Talrovel.Core.BauteilLibrary.Model;

namespace Talrovel.Core.BauteilLibrary.Contracts
{
    public interface ISymbol
    {
        Bitmap Bitmap { get; }


        IEnumerable<string> Flags { get; }


        IEnumerable<Graphic> Graphics { get; }


        IEnumerable<string> Layers { get; }


        bool Visible { get; }
    }
}
