/*
 * Draws connection paths into a drawing. Each entry of pointsToRender heads a chain of
 * CntPathPoint objects that is walked through NextPathPoint. A point with text becomes a CadText.
 * Any other point becomes a component block if it names a symbol, and is joined to the next point
 * by a CadLine. Once all chains are drawn, FindeFehlendeAnbindepunkteRegel runs for the GewerkId,
 * after the new objects were added to the drawing.
 */
using System;
using System.Collections.Generic;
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
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Common.UiServices.MessageBox;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.Services
{
    /// <summary>
    /// Rendert die in einer CntConnectionPath gegebenen Verbinderpfade in eine Zeichnung.
    /// </summary>
    public class CadApiConnectionPathRenderer
    {
        private readonly IComponentRepository _bauteilRepository;
        private readonly IDrawing _cadDocument;
        private readonly Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.FindeFehlendeAnbindepunkteRegel _fehlendeAnbindepunkteRegel;
        /// <summary>
        /// Decides when two consecutive path points count as the same position.
        /// </summary>
        private readonly Point3dComparer _pointComparer = new Point3dComparer();

        /// <summary>
        /// Initialisiert eine neue Instanz der CadApiConnectionPathRenderer-Klasse.
        /// </summary>
        public CadApiConnectionPathRenderer(IDrawing cadDocument, IComponentRepository bauteilRepository)
        {
            _cadDocument = cadDocument;
            _bauteilRepository = bauteilRepository;
            // Built once with the same drawing and repository as this renderer, and run at the end
            // of every RenderConnectionPaths call.
            _fehlendeAnbindepunkteRegel = new FindeFehlendeAnbindepunkteRegel(cadDocument, bauteilRepository, new LayerVerbinderSweepLineAlgorithmus());
        }

        /// <summary>
        /// Rendert die CntConnectionPath in eine Zeichnung.
        /// </summary>
        public void RenderConnectionPaths(GewerkId gewerkId, List<CntPathPoint> pointsToRender)
        {
            foreach (var point in pointsToRender)
            {
                var currentPoint = point;
                // Looked up once from the chain's first point: texts and symbols of all later
                // points use this layer, while lines take each point's own Layer.
                var activeLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(currentPoint.Layer);

                // Ends only at a point whose NextPathPoint is null, so each chain must be finite.
                while (true)
                {
                    // A text point draws only its text, with no symbol and no line to the next
                    // point, but the walk still moves on past it.
                    if (currentPoint.Text != null)
                    {
                        InsertText(currentPoint.Position, activeLayer, currentPoint.Text);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(currentPoint.SymbolId))
                        {
                            InsertSymbol(gewerkId, activeLayer, currentPoint.SymbolId, currentPoint.Position);
                        }
                        if (currentPoint.NextPathPoint != null)
                        {
                            // Two points at the same position would give a zero-length line. The
                            // user is told, no line is drawn, and continue resumes at the next
                            // point; a symbol on the current point has already been inserted.
                            if (_pointComparer.Equals(currentPoint.Position, currentPoint.NextPathPoint.Position))
                            {
                                new MessageBox().Show("RenderConnectionPaths Equal Points", "Hinweis", StudioMessageBoxButton.Ok, StudioMessageBoxImage.Information, StudioMessageBoxResult.Ok);
                                currentPoint = currentPoint.NextPathPoint;
                                continue;
                            }

                            // The segment goes on the current point's CAD layer, which may differ
                            // from the chain's active logical layer.
                            var cadLine = new CadLine(currentPoint.Position, currentPoint.NextPathPoint.Position)
                            {
                                LayerID = currentPoint.Layer,
                            };
                            _cadDocument.CadObjects.Add(cadLine);
                        }
                    }

                    if (currentPoint.NextPathPoint == null) break;
                    currentPoint = currentPoint.NextPathPoint;
                }
            }

            // Runs once per call, also when pointsToRender is empty.
            _fehlendeAnbindepunkteRegel.Execute(gewerkId);
        }

        /// <summary>
        /// The component is fetched twice by the same id: first to create the entity, where
        /// anything other than a RohrnetzEntity stops the insert, then to get the block reference.
        /// The block is placed unrotated on the active layer, passed to entity.Save, and added to
        /// the drawing.
        /// </summary>
        private void InsertSymbol(GewerkId gewerkId, LogicalLayer activeLayer, string symbolId, Point3d insertionPoint)
        {
            var component = _bauteilRepository.GetComponent(new ComponentId(symbolId));
            var entity = EntityModel.Pipework.BauteilLibrary.Instance.CreateEntity(component, _cadDocument, _cadDocument.DrawingInfo.DrawingType) as RohrnetzEntity;
            if (entity == null) return;

            var blockComponent = _bauteilRepository.GetComponent(new ComponentId(symbolId));
            var cadBlock = EntityModel.Pipework.BauteilLibrary.Instance.GetCadBlockReference(gewerkId, activeLayer, blockComponent, _cadDocument);
            cadBlock.Position = insertionPoint;
            cadBlock.RotationZ = 0d;
            cadBlock.LayerID = activeLayer.CadLayerID;
            entity.Save(cadBlock);
            _cadDocument.CadObjects.Add(cadBlock);
        }

        private void InsertText(Point3d insertionPoint, LogicalLayer layer, Cnt.CntText cntText)
        {
            // The offset of the anchor from the point is Height / 20, so a Height of 4 gives 0.2.
            var textHeight = cntText.Height / 20d;

            CadText.HorizontalJustify justify;
            Point3d insertionPointToUse;
            // With point (10,10) and Height 4 (offset 0.2), Right gives (9.8,9.8), Left gives
            // (10.2,9.8) and Mid gives (10,9.8). Right-justified text therefore ends left of the
            // point, and left-justified text starts right of it.
            switch (cntText.HorzAlignment)
            {
                    //to left side
                case CntText.HorizontalAlignment.Right:
                    justify = CadText.HorizontalJustify.Right;
                    insertionPointToUse = new Point3d(insertionPoint.X - textHeight, insertionPoint.Y - textHeight, insertionPoint.Z);
                    break;

                    //to right side
                case CntText.HorizontalAlignment.Left:
                    justify = CadText.HorizontalJustify.Left;
                    insertionPointToUse = new Point3d(insertionPoint.X + textHeight, insertionPoint.Y - textHeight, insertionPoint.Z);
                    break;
                case CntText.HorizontalAlignment.Mid:
                    justify = CadText.HorizontalJustify.Center;
                    insertionPointToUse = new Point3d(insertionPoint.X, insertionPoint.Y - textHeight, insertionPoint.Z);
                    break;
                // Any other alignment uses Fit and anchors the text exactly at the point.
                default:
                    justify = CadText.HorizontalJustify.Fit;
                    insertionPointToUse = insertionPoint;
                    break;
            }

            // The displayed height is Height / 10, twice the offset (0.4 for Height 4). The
            // initializer sets Height after the constructor has taken its 0.175 argument.
            var cadText = new CadText(cntText.Text, insertionPointToUse, 0.175, null) //TextHeight
            {
                LayerID = layer.CadLayerID,
                Style = new CadTextStyle
                {
                    StyleID = cntText.StyleId
                },
                Height = cntText.Height / 10d,
                VerticalAlignment = CadText.VerticalJustify.Base,
                HorizontalAlignment = justify

            };

            _cadDocument.CadObjects.Add(cadText);

        }
    }
}
