// Stand-in for VectorDraw.Professional.dll (continued): what 069's drawing optimisation rules clean up and set: purging
// the tables of entries nothing uses, the dimension styles, groups, the curve base of lines, circles, ellipses and
// polylines, a polyline's width, the current colour and the number format of lengths (kept, not applied to any text).
using System;
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdObjects {
    /// <summary>How lengths are written: unit type, decimal places and which zeros are left out.</summary>
    public partial class LUnits {
        public enum LUnitType { eScientific = 1, eDecimal = 2, eEngineering = 3, eArchitectural = 4, eFractional = 5 }
        public enum LZeroSuppression { eSuppressZeroFeetAndInches = 0, eIncludeZeroFeetAndInches = 1, eSuppressZeroInches = 2, eSuppressZeroFeet = 3 }
        public short Precision { get; set; } = 4;
        public LUnitType UType { get; set; } = LUnitType.eDecimal;
        public LZeroSuppression ZerosSuppression { get; set; }
    }

    public partial class vdDocument {
        private vdDimstyles dimStyles;
        public vdDimstyles DimStyles => dimStyles ?? (dimStyles = new vdDimstyles(this));
        public vdGroups Groups { get; } = new vdGroups();
        public vdColor ActivePenColor { get; set; } = new vdColor(vdColor.ColorType.colorByLayer);
        public LUnits lunits { get; } = new LUnits();

        /// <summary>The figures that are not deleted in the model, the layouts and the blocks, with the attributes of
        /// inserts and the boundaries of hatches: what keeps a table entry from being purged.</summary>
        internal List<vdFigure> FiguresInUse() {
            var figures = new[] { Model }.Concat(LayOuts).SelectMany(l => l.Entities)
                .Concat(Blocks.SelectMany(b => b.Entities)).Where(f => !f.Deleted).ToList();
            return figures.Concat(figures.OfType<vdInsert>().SelectMany(i => i.Attributes))
                .Concat(figures.OfType<vdPolyhatch>().SelectMany(h => h.PolyCurves.SelectMany(c => c))).ToList();
        }
    }
}

namespace VectorDraw.Professional.vdPrimaries {
    public partial class vdLineType {
        public vdLineType() { }
        public vdLineType(vdDocument document, string name) { SetUnRegisterDocument(document); Name = name; }
    }

    /// <summary>A dimension style; its text style is the one its dimensions write with.</summary>
    public class vdDimstyle : vdPrimary {
        public string Name { get; set; }
        public vdTextstyle TextStyle { get; set; }
    }

    /// <summary>A named group of figures.</summary>
    public class vdGroup : vdPrimary {
        public string Name { get; set; }
        public List<vdFigure> Items { get; } = new List<vdFigure>();
    }
}

namespace VectorDraw.Professional.vdFigures {
    public interface IvdText {
        vdTextstyle Style { get; set; }
    }

    public partial class vdText : IvdText { }

    /// <summary>The base of the figures drawn as one line (lines, arcs, circles, ellipses, polylines).</summary>
    public abstract class vdCurve : vdFigure { }

    public partial class vdPolyline {
        /// <summary>The width of the polyline's pen; 0 draws it with the line weight.</summary>
        public double PenWidth { get; set; }
    }

    public partial class vdDimension {
        private vdDimstyle style;
        /// <summary>The dimension's style, the document's "Standard" one unless another is set.</summary>
        public vdDimstyle Style { get => style ?? Document?.DimStyles.Standard; set => style = value; }
    }
}

namespace VectorDraw.Professional.vdCollections {
    public abstract partial class vdTable<T> {
        /// <summary>Removes the entries that are neither kept nor used; returns how many went.</summary>
        protected int RemoveUnused(Func<T, bool> keptOrUsed) => items.RemoveAll(i => !keptOrUsed(i));
    }

    public class vdDimstyles : vdTable<vdDimstyle> {
        internal vdDimstyles(vdDocument document) : base(document) { }
        protected override string NameOf(vdDimstyle item) => item.Name;
        public vdDimstyle Standard {
            get {
                var style = FindName("Standard");
                if (style == null) AddItem(style = new vdDimstyle { Name = "Standard", TextStyle = document.TextStyles.Standard });
                return style;
            }
        }
        /// <summary>Removes the styles no dimension uses; "Standard" stays.</summary>
        public int Purge() {
            var used = document.FiguresInUse().OfType<vdDimension>().Select(d => d.Style).ToList();
            return RemoveUnused(s => s.Name == "Standard" || used.Contains(s));
        }
    }

    public class vdGroups : List<vdGroup> {
        /// <summary>Dissolves every group; the figures stay in the drawing.</summary>
        public void RemoveAll() => Clear();
    }

    public partial class vdTextstyles {
        /// <summary>Removes the styles no text or dimension style uses; "Standard" and the current style stay.</summary>
        public int Purge() {
            var active = document.ActiveTextStyle;
            var used = document.FiguresInUse().OfType<IvdText>().Select(t => t.Style).Concat(document.DimStyles.Select(d => d.TextStyle)).ToList();
            return RemoveUnused(s => s == active || s.Name == "Standard" || used.Contains(s));
        }
    }

    public partial class vdLineTypes {
        public bool RemoveItem(vdLineType lineType) => items.Remove(lineType);
        /// <summary>Removes the line types no figure or layer uses; ByBlock, ByLayer, Continuous and the current one stay.</summary>
        public int Purge() {
            var active = document.ActiveLineType;
            var used = document.FiguresInUse().Select(f => f.LineType).Concat(document.Layers.Select(l => l.LineType)).ToList();
            return RemoveUnused(t => t == active || new[] { "ByBlock", "ByLayer", "Continuous" }.Contains(t.Name, StringComparer.OrdinalIgnoreCase) || used.Contains(t));
        }
    }

    public partial class vdHatchPatterns {
        /// <summary>Removes the patterns no hatch uses; SOLID stays.</summary>
        public int Purge() {
            var used = document.FiguresInUse().OfType<IvdHatchFigure>().Select(h => h.HatchProperties?.HatchPattern).ToList();
            return RemoveUnused(p => p.Name == "SOLID" || used.Contains(p));
        }
    }

    public partial class vdImages {
        internal vdDocument Document { get; set; }
        /// <summary>Removes the image definitions no image shows.</summary>
        public int Purge() {
            var used = Document.FiguresInUse().OfType<vdImage>().Select(i => i.ImageDefinition).ToList();
            return items.RemoveAll(d => !used.Contains(d));
        }
    }

    public partial class vdBlocks {
        /// <summary>Removes the blocks no insert shows, again until none goes (a block only used by a purged one goes too).</summary>
        public int Purge() {
            int removed = 0, round;
            do { round = items.ToList().Count(RemoveItem); removed += round; } while (round > 0);
            return removed;
        }
    }

    public partial class vdLayers {
        /// <summary>Removes the layers no figure is on; layer "0" and the current layer stay.</summary>
        public int Purge() {
            var active = document.ActiveLayer;
            var used = document.FiguresInUse().Select(f => f.Layer).ToList();
            return items.RemoveAll(l => l != active && l.Name != "0" && !used.Contains(l));
        }
    }
}
