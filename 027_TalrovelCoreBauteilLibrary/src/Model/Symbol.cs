/*
 * Symbol model filled in place by the persistence reader: the lists are created once and never
 * replaced, ISymbol exposes them as plain sequences, and Visible starts as true.
 */
using System.Collections.Generic;
using System.Drawing;
using Talrovel.Core.BauteilLibrary.Contracts;

namespace Talrovel.Core.BauteilLibrary.Model
{
    public class Symbol : ISymbol
    {
        public Bitmap Bitmap { get; set; }

        public List<string> Flags { get; } = new List<string>();

        public List<Graphic> Graphics { get; } = new List<Graphic>();

        public List<string> Layers { get; } = new List<string>();

        public bool Visible { get; set; } = true;

        IEnumerable<string> ISymbol.Flags => Flags;

        IEnumerable<Graphic> ISymbol.Graphics => Graphics;

        IEnumerable<string> ISymbol.Layers => Layers;
    }
}
