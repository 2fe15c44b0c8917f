/*
 * Draws connection paths into the CAD drawing. RenderConnectionPaths walks each path as a linked
 * list of CntPathPoint, starting from its first point. Symbol points become block references,
 * other points may get a text and a symbol, and each step to a differing next point adds a
 * CadLine. After every path is drawn, FindeFehlendeAnbindepunkteRegel runs once for the GewerkId.
 * InsertSymbol builds a RohrnetzEntity from the component library and saves it into a block
 * reference, and InsertText places a justified CadText offset from its point.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.Renderer
{
    public class CadApiConnectionPathRenderer
    {
        private readonly IComponentRepository _bauteilRepository;
        private readonly IDrawing _cadDocument;
        /// <summary>
        /// Built once in the constructor with a sweep-line layer connector, and run at the end of
        /// every RenderConnectionPaths call.
        /// </summary>
        private readonly FindeFehlendeAnbindepunkteRegel _fehlendeAnbindepunkteRegel;
        /// <summary>
        /// Decides when two positions count as the same point, which keeps zero-length lines out of
        /// the drawing.
        /// </summary>
        private readonly Point3dComparer _pointComparer = new Point3dComparer();

        public CadApiConnectionPathRenderer(IDrawing cadDocument, IComponentRepository bauteilRepository)
        {
            _cadDocument = cadDocument;
            _bauteilRepository = bauteilRepository;       
            _fehlendeAnbindepunkteRegel = new FindeFehlendeAnbindepunkteRegel(cadDocument, bauteilRepository, new LayerVerbinderSweepLineAlgorithmus());
        }

        public void RenderConnectionPaths(GewerkId gewerkId, IRenderPaths renderPaths)
        {
            foreach (CntPathPoint startPathPoint in renderPaths.GetAllPaths())
            {
                var curPathPoint = startPathPoint;
                // Resolved from the start point only. Texts and symbols on plain points of the
                // whole path go on this layer, while each line uses its own point's PipeLayer.
                LogicalLayer pipeLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(curPathPoint.PipeLayer);
                while (true)
                {
                    CntPathPoint nextPathPoint = curPathPoint.NextPathPoint;
                    var intermediateSymbol = curPathPoint as CntPathSymbol;
                    // A CntPathSymbol is inserted at its SymbolPosition on its own InsertionLayer,
                    // and its Text is not drawn.
                    if (intermediateSymbol != null)
                    {
                        LogicalLayer symbolLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(intermediateSymbol.InsertionLayer);
                        InsertSymbol(gewerkId, symbolLayer, curPathPoint.SymbolId, intermediateSymbol.SymbolPosition, intermediateSymbol.SymbolRotation);
                    }
                    else
                    {
                        if (curPathPoint.Text != null)
                        {
                            InsertText(curPathPoint.Position, pipeLayer, curPathPoint.Text);
                        }
                        if (!string.IsNullOrEmpty(curPathPoint.SymbolId))
                        {
                            InsertSymbol(gewerkId, pipeLayer, curPathPoint.SymbolId, curPathPoint.Position, curPathPoint.SymbolRotation);
                        }
                    }

                    // The last point ends the walk. Its text or symbol is already drawn, but no
                    // line leaves it.
                    if (nextPathPoint == null)
                    {
                        break;
                    }

                    // Consecutive points at the same position get no line. The coordinates are
                    // shown in a message box, and the walk moves on to the next point.
                    if (_pointComparer.Equals(curPathPoint.Position, nextPathPoint.Position))
                    {
                        new Ui.Wpf.Dialogs.MessageBox.MessageBox().Show(string.Format("RenderConnectionPaths Equal Points: {0}/{1}/{2}", curPathPoint.Position.X, curPathPoint.Position.Y, curPathPoint.Position.Z));
                        curPathPoint = nextPathPoint;
                        continue;
                    }

                    var symbolEndPoint = nextPathPoint as CntPathSymbol;
                    // A line into a symbol ends at the symbol's StartPosition, not at its
                    // Position. It is left out when StartPosition equals the current position.
                    if (symbolEndPoint != null)
                    {
                        if (!_pointComparer.Equals(curPathPoint.Position, symbolEndPoint.StartPosition))
                        {
                            var line = new CadLine(curPathPoint.Position, symbolEndPoint.StartPosition);
                            line.LayerID = curPathPoint.PipeLayer;
                            _cadDocument.CadObjects.Add(line);
                        }
                    }
                    else
                    {
                        var line = new CadLine(curPathPoint.Position, nextPathPoint.Position);
                        line.LayerID = curPathPoint.PipeLayer;
                        _cadDocument.CadObjects.Add(line);
                    }
                    curPathPoint = curPathPoint.NextPathPoint;
                }
            }
            _fehlendeAnbindepunkteRegel.Execute(gewerkId);
        }

        private void InsertSymbol(GewerkId gewerkId, LogicalLayer activeLayer, string symbolId, Point3d insertionPoint, double rotation = 0)
        {
            // The component is looked up by symbolId. When CreateEntity does not yield a
            // RohrnetzEntity, nothing is inserted.
            IComponent bauteil = _bauteilRepository.GetComponent(new ComponentId(symbolId));
            var symbolEntity = EntityModel.Pipework.BauteilLibrary.Instance.CreateEntity(bauteil, _cadDocument, _cadDocument.DrawingInfo.DrawingType, false) as RohrnetzEntity;
            if (symbolEntity == null)
            {
                return;
            }

            // Position, rotation and layer are set first. The entity is then saved into the block
            // reference, and only after that is the block reference added to the drawing.
            CadBlockReference cadBlockReference = EntityModel.Pipework.BauteilLibrary.Instance.GetCadBlockReference(gewerkId, activeLayer, _bauteilRepository.GetComponent(new ComponentId(symbolId)), _cadDocument, false, false, true);
            cadBlockReference.Position = insertionPoint;
            cadBlockReference.RotationZ = rotation;
            cadBlockReference.LayerID = activeLayer.CadLayerID;
            symbolEntity.Save(cadBlockReference);
            _cadDocument.CadObjects.Add(cadBlockReference);
        }

        private void InsertText(Point3d insertionPoint, LogicalLayer layer, CntText cntText)
        {
            // The offset is a twentieth of the CntText height. For example, Height 2.5 gives an
            // offset of 0.125, so at (10, 5) Right places the text at (9.875, 4.875), Left at
            // (10.125, 4.875) and Mid at (10, 4.875).
            var textOffset = cntText.Height / 20d;
            Point3d textPos;
            CadText.HorizontalJustify horzAlignment;
            switch (cntText.HorzAlignment)
            {
                case CntText.HorizontalAlignment.Right:
                    horzAlignment = CadText.HorizontalJustify.Right;
                    textPos = new Point3d(insertionPoint.X - textOffset, insertionPoint.Y - textOffset, insertionPoint.Z);
                    break;

                case CntText.HorizontalAlignment.Left:
                    horzAlignment = CadText.HorizontalJustify.Left;
                    textPos = new Point3d(insertionPoint.X + textOffset, insertionPoint.Y - textOffset, insertionPoint.Z);
                    break;

                case CntText.HorizontalAlignment.Mid:
                    horzAlignment = CadText.HorizontalJustify.Center;
                    textPos = new Point3d(insertionPoint.X, insertionPoint.Y - textOffset, insertionPoint.Z);
                    break;

                // Any other alignment uses the insertion point without a shift and the default
                // justification.
                default:
                    horzAlignment = CadText.HorizontalJustify.Default;
                    textPos = insertionPoint;
                    break;
            }
            // The height passed to the constructor is replaced below by a tenth of the CntText
            // height, which is 0.25 for Height 2.5. The text is bottom-aligned and placed on the
            // given layer.
            var text = new CadText(cntText.Text, textPos, 0.175d) { LayerID = layer.CadLayerID };
            text.Style = new CadTextStyle { StyleID = cntText.StyleId };
            text.Height = cntText.Height / 10;
            text.VerticalAlignment = CadText.VerticalJustify.Bottom;
            text.HorizontalAlignment = horzAlignment;
            _cadDocument.CadObjects.Add(text);
        }
    }
}
