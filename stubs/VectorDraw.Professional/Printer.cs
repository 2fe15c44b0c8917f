// Stand-in for VectorDraw.Professional.dll: the printer settings of a layout that part 244's plot strategies set
// (printer name, paper, orientation, margins, print scale and window). There is no printer device: the settings are
// kept as they are given, and the printable paper and the drawing units per paper unit are worked out from them, so
// that what a plot would print stays readable from the layout's printer.
using System;
using System.Collections.Generic;
using System.Drawing;
using VectorDraw.Geometry;

namespace VectorDraw.Professional.vdObjects {
    /// <summary>Margins of a paper, in hundredths of an inch.</summary>
    public struct MARGINS {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
        public MARGINS(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
    }

    /// <summary>The scale of a print: Numerator paper millimetres show Denumerator drawing units.</summary>
    public class vdPrintScale {
        public double Numerator { get; set; } = 1;
        public double Denumerator { get; set; } = 1;
    }

    public partial class vdPrint {
        /// <summary>The paper sizes this stand-in's printer offers, portrait, in hundredths of an inch (ISO 216 A series).</summary>
        private static readonly Dictionary<string, Size> Papers = new Dictionary<string, Size>(StringComparer.OrdinalIgnoreCase) {
            { "A4", new Size(827, 1169) }, { "A3", new Size(1169, 1654) }, { "A2", new Size(1654, 2339) },
            { "A1", new Size(2339, 3311) }, { "A0", new Size(3311, 4681) }
        };

        public string PrinterName { get; set; }
        public bool LandScape { get; set; }
        /// <summary>The name of the selected paper; null while the paper is only given by its size.</summary>
        public string PaperName { get; private set; }
        /// <summary>The margins the device cannot print on: none, as this stand-in has no device.</summary>
        public MARGINS Hardmargins { get; } = new MARGINS(0, 0, 0, 0);
        public MARGINS margins { get; set; }
        public vdPrintScale PrintScale { get; private set; } = new vdPrintScale();
        /// <summary>Whether the print is bound to its document (it is, but between SetUnRegisterDocument and UpdatePrinterFromProperties).</summary>
        public bool IsRegistered { get; private set; } = true;

        /// <summary>Selects a paper of the printer by its name; false, and the paper stays, when the printer has no such paper.</summary>
        public bool SelectPaper(string paperName) {
            if (paperName == null || !Papers.TryGetValue(paperName, out var size)) return false;
            paperSize = new Rectangle(0, 0, size.Width, size.Height);
            PaperName = paperName;
            return true;
        }

        /// <summary>Detaches the print from the document while its settings change.</summary>
        public void SetUnRegisterDocument(vdDocument document) { IsRegistered = false; }

        /// <summary>The paper in the print's orientation, less the hard margins and the margins, in hundredths of an inch.</summary>
        private Rectangle PrintablePaperOriented() {
            int width = LandScape ? Math.Max(paperSize.Width, paperSize.Height) : Math.Min(paperSize.Width, paperSize.Height);
            int height = LandScape ? Math.Min(paperSize.Width, paperSize.Height) : Math.Max(paperSize.Width, paperSize.Height);
            return new Rectangle(Hardmargins.Left + margins.Left, Hardmargins.Bottom + margins.Bottom,
                width - Hardmargins.Left - Hardmargins.Right - margins.Left - margins.Right,
                height - Hardmargins.Top - Hardmargins.Bottom - margins.Top - margins.Bottom);
        }

        /// <summary>Drawing units per hundredth of an inch at the print scale (0.254 mm).</summary>
        private double DrawingUnitsPerHInch => PrintScale.Denumerator / PrintScale.Numerator * 0.254;

        /// <summary>The printable paper in drawing units at the print scale, from the origin.</summary>
        public Box PrintablePaperDU() {
            var area = PrintablePaperOriented();
            return new Box(new gPoint(0, 0), new gPoint(area.Width * DrawingUnitsPerHInch, area.Height * DrawingUnitsPerHInch));
        }

        /// <summary>Applies the settings: the window is printed at the print scale from the corner of the printable paper.</summary>
        public void UpdatePrinterFromProperties() {
            Scale = DrawingUnitsPerHInch;
            var area = PrintablePaperOriented();
            PaperOffset = new PointF(area.X, area.Y);
            IsRegistered = true;
        }
    }
}
