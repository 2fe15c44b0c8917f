/*
 * Labels the selected pipe-network components, their connections and pipe segments in the drawing
 * with text blocks, and collects code lines that subclasses produce through the GenerateCodeFor*
 * hooks and GenerateAdditionalCode. GetUserInput fills the two entity arrays that
 * ExecuteNonInteractive reads. Execution first erases labels left by an earlier run, then labels
 * components with their connections before pipes, using counter fields for component letters and
 * pipe numbers. For a VectorDrawDocument only, it then renders the drawing to a JPEG and writes
 * the code lines to a text file in a Desktop folder named after the command.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.EntityModel.Commands;
using Teigha.Geometry;
using Point3d = Teigha.Geometry.Point3d;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.TestDataGeneration
{
    public abstract class CreateTestDataBaseCommand : CadEntityCommand
    {
        /// <summary>
        /// Every label block reference is put on this layer, and EraseExistingSmartPipeLabels
        /// removes every block reference found on it, including any not created here.
        /// </summary>
        private const string SmartPipeTextLayer = "TalrovelTemporaryLayerId";

        /// <summary>
        /// Culture-independent format with "." as decimal separator, available to subclasses for
        /// writing numbers into generated code.
        /// </summary>
        protected NumberFormatInfo NfInfo;

        protected RohrnetzEntity[] RohrnetzEntities;
        protected RohrsegmentEntity[] RohrSegmentEntities;

        /// <summary>
        /// Code lines in output order; written to code.txt at the end of execution.
        /// </summary>
        private readonly List<string> _codeLines = new List<string>();

        /// <summary>
        /// Advanced with char++ only when a component label is drawn ('A', 'B', ...); the current
        /// letter also prefixes the connection labels.
        /// </summary>
        private char _componentLabelNextChar = 'A';
        private int _pipeLabelNextInt = 1;


        protected CreateTestDataBaseCommand()
        {
            NfInfo = new NumberFormatInfo {NumberDecimalSeparator = "."};
        }

        protected virtual int BitmapOutputPixelSizeWidth => 1000;
        protected virtual int BitmapOutputPixelSizeHeight => 1000;

        protected virtual bool ShowComponentLabel => false;
        protected virtual bool ShowPipeLabel => false;
        protected virtual bool ShowConnectionLabel => false;

        protected virtual double ComponentLabelSize => 0.175;
        protected virtual double PipeLabelSize => 0.175;
        protected virtual double ConnectionLabelSize => 0.125;

        protected virtual int RoundingDecimals => 3;
        /// <summary>
        /// The base getter returns a new empty set on every access, so without an override no pipe
        /// is labelled and only connections with an empty LayerID are counted.
        /// </summary>
        protected virtual HashSet<string> LayerIdsToLabel => new HashSet<string>();


        public override bool GetUserInput()
        {
            var result = CadDocument.UserActions.StartMultipleSelection("Bauteile / Rohre? ... (Enter)").ToArray();
            // An empty selection cancels the command.
            if (result.Count() == 0)
            {
                return false;
            }

            // Handles are turned into strings for the repository lookup; selected entities of
            // other types are dropped by the two OfType filters.
            var entities = EntityRepository.GetEntities(result.Select(h => h.ToString())).ToArray();

            RohrnetzEntities = entities.OfType<RohrnetzEntity>().ToArray();
            RohrSegmentEntities = entities.OfType<RohrsegmentEntity>().ToArray();

            return RohrnetzEntities.Any() || RohrSegmentEntities.Any();
        }

        public override void ExecuteNonInteractive()
        {
            var commandName = GetType().Name;

            // Removing old labels first keeps repeated runs from stacking labels on top of each
            // other.
            EraseExistingSmartPipeLabels();

            AddCodeLine($"//This code was generated with the {commandName}.");
            // A single space is used for a blank line because AddCodeLine discards empty strings.
            AddCodeLine(" ");

            // For each component the resulting order is its connection lines, then its component
            // line, then a blank line; pipe lines follow, and additional code comes last.
            BeschrifteComponentsAndConnections();
            BeschriftePipes();

            var additionalCode = GenerateAdditionalCode();
            if (additionalCode != null)
            {
                foreach (var line in additionalCode)
                {
                    AddCodeLine(line);
                }
            }

            // For other document types the labels stay in the drawing, but no image or code file
            // is written.
            if (!(CadDocument is VectorDrawDocument docVector))
            {
                return;
            }


            var bitmap = CreateBitmapFromDrawing(docVector.vdDocument);

            // Files in this folder are overwritten on each run.
            var savePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), commandName);
            Directory.CreateDirectory(savePath);
            var savePathFileImage = Path.Combine(savePath, "image.jpg");
            bitmap.Save(savePathFileImage, ImageFormat.Jpeg);
            bitmap.Dispose();

            var savePathFileCode = Path.Combine(savePath, "code.txt");
            File.WriteAllLines(savePathFileCode, _codeLines, Encoding.UTF8);
            Process.Start("notepad.exe", savePathFileCode);
        }

        private Bitmap CreateBitmapFromDrawing(VectorDraw.Professional.vdObjects.vdDocument vdDocument)
        {
            var width = BitmapOutputPixelSizeWidth;
            var height = BitmapOutputPixelSizeHeight;

            vdDocument.CommandAction.UCSWorld();

            var cPrint = vdDocument.ActiveLayOut.Printer;
            cPrint.Resolution = 96;
            cPrint.PrintExtents(); // printing in ext mode
            // The requested pixel size is converted to hundredths of an inch at 96 dpi with
            // integer division, e.g. 1000 px gives 1000*100/96 = 1041.
            cPrint.paperSize = new Rectangle(0, 0, width * 100 / cPrint.Resolution, height * 100 / cPrint.Resolution); // setting paper 
            cPrint.PrintScaleToFit(); // scaling to fit
            cPrint.CenterDrawingToPaper(); // centering

            var prInch = cPrint.PrintablePaperHInch();
            // Scaling back by 96/100 turns the printable size into pixels, e.g. 1041 becomes 999,
            // so the bitmap can be slightly smaller than requested.
            var factor = cPrint.Resolution / 100d;
            var iSize = new Size((int)(prInch.Width * factor), (int)(prInch.Height * factor));
            var bmp = new Bitmap(iSize.Width, iSize.Height, VectorDraw.Render.BitmapWrapper.DefaultPixelFormat);

            var graph = Graphics.FromImage(bmp);
            var backColor = Color.White;
            // The bitmap is filled white first so the rendered background matches the back color
            // passed to RenderToGraphics.
            graph.FillRectangle(new SolidBrush(backColor), new Rectangle(0, 0, iSize.Width, iSize.Height));
            cPrint.RenderToGraphics(graph, backColor);

            return bmp;
        }

        private void EraseExistingSmartPipeLabels()
        {
            // Ensures the label layer exists before labels are added to it.
            CadDocument.Drawing.Layers.GetOrCreateLayer(SmartPipeTextLayer);

            var existingCadBlockReferences = CadDocument.Drawing.CadObjects.GetCadObjects<CadBlockReference>();
            foreach (var existingCadBlockReference in existingCadBlockReferences)
            {
                // The referenced block definition is removed along with the reference so old label
                // blocks do not pile up in the block table.
                if (existingCadBlockReference.LayerID == SmartPipeTextLayer)
                {
                    var block = existingCadBlockReference.ReferencedBlock;
                    CadDocument.Drawing.CadObjects.Erase(existingCadBlockReference);
                    CadDocument.Drawing.Blocks.Remove(block);
                }
            }
        }

        private void BeschriftePipes()
        {
            foreach (var rohrsegmentEntity in RohrSegmentEntities)
            {
                var cadLine = rohrsegmentEntity.GetCadObject() as CadLine;
                if (cadLine == null)
                {
                    continue;
                }

                // A pipe is labelled only if its line lies on a layer in LayerIdsToLabel and
                // ShowPipeLabel is on; the number is placed at the line's center point.
                if (LayerIdsToLabel.Contains(cadLine.LayerID) && ShowPipeLabel)
                {
                    var cadBlock = CreateTextCadBlockReference(_pipeLabelNextInt.ToString(), cadLine.CenterPoint, SmartPipeTextLayer, CadColors.WhiteBlack, true, PipeLabelSize,
                        CadText.HorizontalJustify.Left, CadText.VerticalJustify.Center);

                    CadDocument.Drawing.CadObjects.Add(cadBlock);

                    AddCodeLine(GenerateCodeForPipe(rohrsegmentEntity, _pipeLabelNextInt.ToString()));
                    // The number advances only for labelled pipes, so numbers run 1, 2, 3 without
                    // gaps over labelled pipes.
                    _pipeLabelNextInt++;
                }
            }
        }

        private CadBlockReference CreateTextCadBlockReference(string text, Point3d position, string layer, CadColor cadColor,
            bool wipeout = true, double textHeight = 0.175, CadText.HorizontalJustify horizontalJustify = CadText.HorizontalJustify.Left, CadText.VerticalJustify verticalJustify = CadText.VerticalJustify.Center)
        {
            // The text is built at the origin inside a block; the 0.175 passed here is replaced by
            // the Height initializer.
            var cadText = new CadText(text, Point3d.Origin, 0.175)
                          {
                              LayerID = layer,
                              Height = textHeight,
                              HorizontalAlignment = horizontalJustify,
                              VerticalAlignment = verticalJustify,
                              Format = new CadFormat(color: cadColor)
                          };

            var cadBlock = new CadBlock();
            if (wipeout)
            {
                var boundingBox = cadText.GetBoundingBox();
                // Shifts the text's bounding box by half its width and height, then inflates it by
                // a factor of 1.1 to give the background rectangle.
                var x = boundingBox.Width / 2.0;
                var y = boundingBox.Height / 2.0;
                var polyLineBackground = boundingBox.Move(new Vector3d(-x, -y, 0)).GetInflatedBoundingBox(1.1).AsPolyLine();
                polyLineBackground.Format = new CadFormat(color: CadColors.FromColorMapIndex(253));
                // Solid hatch filling the rectangle, with the rectangle's outline added as well.
                var hatch = new CadHatch(polyLineBackground.GetPoints()) {HatchPattern = "SOLID"};
                hatch.Format = new CadFormat(color: CadColors.FromColorMapIndex(255));
                cadBlock.Add(hatch);
                cadBlock.Add(polyLineBackground);
            }

            cadBlock.Add(cadText);

            // The reference always goes on SmartPipeTextLayer, whatever layer was passed, which is
            // what lets EraseExistingSmartPipeLabels find it again.
            return new CadBlockReference(cadBlock, position,1) {LayerID = SmartPipeTextLayer};
        }

        private void BeschrifteComponentsAndConnections()
        {
            foreach (var rohrnetzEntity in RohrnetzEntities)
            {
                var cadBlockReference = rohrnetzEntity.GetCadObject() as CadBlockReference;
                if (cadBlockReference == null)
                {
                    continue;
                }

                // Connections are processed even when ShowComponentLabel is off; the letter then
                // never advances, so every component's connections get the prefix "A".
                var connectionShortLabels = BeschrifteConnections(rohrnetzEntity, _componentLabelNextChar.ToString());

                var insertionPoint = cadBlockReference.GetBoundingBox().CenterPoint;
                if (ShowComponentLabel)
                {
                    var cadBlock = CreateTextCadBlockReference(_componentLabelNextChar.ToString(), cadBlockReference.GetBoundingBox().CenterPoint, SmartPipeTextLayer, CadColors.WhiteBlack, wipeout: true, ComponentLabelSize,
                        CadText.HorizontalJustify.Left, CadText.VerticalJustify.Center);
                    cadBlock.Matrix = cadBlockReference.Matrix;
                    // Position is assigned after Matrix so the label takes the component's
                    // transform but is finally placed at the bounding-box center.
                    cadBlock.Position = insertionPoint;

                    AddCodeLine(GenerateCodeForComponent(rohrnetzEntity, _componentLabelNextChar.ToString(), connectionShortLabels));

                    CadDocument.Drawing.CadObjects.Add(cadBlock);

                    _componentLabelNextChar++;
                    AddCodeLine(" ");
                }
            }
        }

        /// <summary>
        /// Returns one label per counted connection, i.e. those with an empty layer or a layer in
        /// LayerIdsToLabel; with connections on a listed layer, an unlisted layer and no layer, the
        /// result is "A1", "A2".
        /// </summary>
        private IEnumerable<string> BeschrifteConnections(RohrnetzEntity rohrnetzEntity, string rohrnetzEntityShortLabel)
        {
            var retList = new List<string>();

            var i = 1;
            foreach (var cadConnection in rohrnetzEntity.Connections)
            {
                if (!string.IsNullOrEmpty(cadConnection.LayerID) && !LayerIdsToLabel.Contains(cadConnection.LayerID))
                {
                    continue;
                }

                var connectionShortLabel = $"{rohrnetzEntityShortLabel}{i++}";
                retList.Add(connectionShortLabel);

                // Labels are still returned to the caller when they are not drawn.
                if (!ShowConnectionLabel)
                {
                    continue;
                }

                var layerId = cadConnection.LayerID;
                // A connection without its own layer takes the first non-empty layer of a
                // connected entity's connection at the same point, compared with Point3dComparer;
                // if none is found, layerId stays empty.
                if (string.IsNullOrEmpty(layerId))
                {
                    var point3dComparer = new Point3dComparer();

                    foreach (var rohrnetzBaseEntity in cadConnection.GetConnectedEntities(false))
                    {
                        var otherEntityConnection = rohrnetzBaseEntity.Connections.FirstOrDefault(c => point3dComparer.Equals(c.VerbindungsPunkt, cadConnection.VerbindungsPunkt));
                        if (!string.IsNullOrEmpty(otherEntityConnection?.LayerID))
                        {
                            layerId = otherEntityConnection.LayerID;
                            break;
                        }
                    }
                }

                // The block reference's Matrix is needed for the generated connection code.
                var cadBlockReference = rohrnetzEntity.GetCadObject() as CadBlockReference;
                if (cadBlockReference == null)
                {
                    continue;
                }

                // SingleOrDefault throws if more than one layer has this id; if none matches, the
                // connection is counted but gets no label and no code line.
                var cadLayer = CadDocument.Drawing.Layers.SingleOrDefault(l => l.LayerId == layerId);
                if (cadLayer == null)
                {
                    continue;
                }

                var cadFormat = cadLayer.Format;
 
                // Drawn without a background, bottom-aligned at the connection point, in the
                // layer's color.
                var cadBlockLabel = CreateTextCadBlockReference(connectionShortLabel, cadConnection.VerbindungsPunkt, SmartPipeTextLayer, cadFormat.Color, false, ConnectionLabelSize,
                    CadText.HorizontalJustify.Left, CadText.VerticalJustify.Bottom);
                CadDocument.Drawing.CadObjects.Add(cadBlockLabel);

                AddCodeLine(GenerateCodeForConnection(cadConnection.VerbindungsPunkt, cadBlockReference.Matrix, layerId, connectionShortLabel));
            }

            return retList;
        }

        private void AddCodeLine(string codeLine)
        {
            // Null and empty lines are skipped, so a hook left at its default null adds nothing.
            if (!string.IsNullOrEmpty(codeLine))
            {
                _codeLines.Add(codeLine);
            }
        }

        /// <summary>
        /// Hook for one component's code line; null means no line is written.
        /// </summary>
        public virtual string GenerateCodeForComponent(RohrnetzEntity rohrnetzEntity, string shortLabel, IEnumerable<string> connectionShortLabels)
        {
            return null;
        }

        public virtual string GenerateCodeForPipe(RohrsegmentEntity rohrnetzEntity, string shortLabel)
        {
            return null;
        }

        public virtual string GenerateCodeForConnection(Point3d verbindungsPunkt, Matrix3d cadBlockRefMatrix, string layerId, string shortLabel)
        {
            return null;
        }
        
        /// <summary>
        /// Extra lines appended after all pipe lines; each goes through AddCodeLine, so null or
        /// empty entries are skipped.
        /// </summary>
        public virtual string[] GenerateAdditionalCode()
        {
            return null;
        }
    }
}
