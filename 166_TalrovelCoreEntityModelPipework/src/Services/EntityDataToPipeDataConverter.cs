/*
 * Turns the graphic objects of a DpniPipeData set into CAD entities and adds them to the editor's
 * drawing. ConvertPipeDataToDrawing walks the objects by index. Line-type objects become pipe
 * segments built from the object's two connections. Text-type objects go into the drawing at once
 * as text. Every other object becomes a component symbol looked up in the component repository and
 * the BauteilLibrary. Pipe segments and symbols are gathered in one collection that is added after
 * the loop, followed by a zoom to the whole drawing; pipe and symbol positions are shifted by a
 * fixed offset vector, text positions are not.
 */
using System;
using System.Linq;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Schemagenerator.UniversalPipework.PipeWork;
using PipeConnection = Talrovel.Core.Schemagenerator.UniversalPipework.PipeWork.Connection;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Services
{
    public class EntityDataToPipeDataConverter
    {
        private readonly ICadEditor _cadEditor;
        private readonly IComponentRepository _componentRepository;
        private DrawingType _drawingType;
        private readonly DpniPipeData _pipeData;
        /// <summary>
        /// Selects the DIN variant of a symbol graphic and is passed on when entities are created.
        /// </summary>
        private readonly bool _dinMode;

        /// <summary>
        /// Shift added to every pipe end point and symbol insertion point, 0.1 in X and Y; e.g. a
        /// connection at (2, 3, 0) is drawn at (2.1, 3.1, 0).
        /// </summary>
        private static readonly Vector3d StrangSchemaOffsetVector = new Vector3d(0.1, 0.1, 0);

        public EntityDataToPipeDataConverter(ICadEditor cadEditor, DrawingType drawingType,
            DpniPipeData iDPNIPipeData, IComponentRepository componentRepository, bool dinMode)
        {
            _pipeData = iDPNIPipeData;
            _componentRepository = componentRepository;
            _cadEditor = cadEditor;
            _drawingType = drawingType;
            _dinMode = dinMode;
        }

        public void ConvertPipeDataToDrawing()
        {
          
            CadGraphicObjectCollection graphicGroup = new CadGraphicObjectCollection();
            // The index i is used both for the object and for its connections, so connection slots
            // 0 and 1 of index i are read as the two ends of the pipe.
            for (int i = 0; i < _pipeData.GetGraphicObjectCount(); i++)
            {
                GraphicObject graphicObject = _pipeData.GetGraphicObject(i);
                if (graphicObject.IsLineType())
                {
                    graphicGroup.Add(CreateRohrFromPipeDataObject(graphicObject, _pipeData.GetConnection(i, 0), _pipeData.GetConnection(i, 1)));
                }
                else if (graphicObject.IsTextType())
                {
                    // Text is added straight to the drawing rather than to graphicGroup, so it
                    // lands in the drawing before the group does.
                    DrawTextEntityFromPipeDataObject(graphicObject);
                }
                else
                {
                    graphicGroup.Add(CreateBauteilFromPipeDataObject(graphicObject));
                }
            }

            // The group is added once after the loop, so an exception for an unknown symbol leaves
            // no pipes or symbols of this run in the drawing, while text added earlier stays.
            _cadEditor.Drawing.CadObjects.Add(graphicGroup);
            _cadEditor.ZoomAll();
        }

        /// <summary>
        /// Builds a pipe segment symbol between the two offset connection points on the object's
        /// CAD layer and marks it as buried when the object class is ROHRERDVERLEGT, compared
        /// case-insensitively. If RohrsegmentEntity cannot convert the resulting CAD object, a
        /// plain CadLine with the same end points and layer is returned instead, so the pipe is
        /// still drawn.
        /// </summary>
        private static CadGraphicObject CreateRohrFromPipeDataObject(GraphicObject dpniObject,
            PipeConnection connection1, PipeConnection connection2)
        {
            RohrsegmentSymbol symbol = new RohrsegmentSymbol(GetConnectionPoint(ref connection1), GetConnectionPoint(ref connection2), dpniObject.GetCadLayerID());
            symbol.DataEntity.IstErdVerlegt = String.Compare(dpniObject.Class, "ROHRERDVERLEGT", true) == 0;
            UebernehmeGraphicObject2RohnetzDaten(dpniObject, symbol.DataEntity);

            if (!RohrsegmentEntity.CanConvert(symbol.CadObject))
            {
                return new CadLine(
                    GetConnectionPoint(ref connection1),
                    GetConnectionPoint(ref connection2))
                {
                    LayerID = dpniObject.GetCadLayerID()
                };
            }
            return symbol.CadObject;
        }

        /// <summary>
        /// The connection is passed by ref but only read.
        /// </summary>
        private static Point3d GetConnectionPoint(ref PipeConnection connection)
        {
            return new Point3d(connection.X, connection.Y, connection.Z) + StrangSchemaOffsetVector;
        }

        /// <summary>
        /// Resolves the component by SymID, picks its graphic for the current drawing type, creates
        /// or reuses a CAD block and places a RohrnetzSymbol with a position and three rotation
        /// values taken from the object. Throws ArgumentException when the component is not in the
        /// repository.
        /// </summary>
        private CadGraphicObject CreateBauteilFromPipeDataObject(GraphicObject graphicObject)
        {
            BauteilLibrary bauteillibrary = BauteilLibrary.Instance;
            string symbolID = graphicObject.SymID;
            ComponentId componentId = new ComponentId(graphicObject.SymID);

            string cadLayerId = graphicObject.GetCadLayerID();
            IComponent component = _componentRepository.TryGetComponent(componentId);
            if (component == null)
            {
                throw new ArgumentException($"Symbol {componentId} nicht in der Symbol Datenbank gefunden!");
            }
            // The flags decide block name and layer: insert_to_current_layer appends the object's
            // LayerID to the block name and keeps the object's CAD layer, specifictrade also keeps
            // that layer, and any other component is moved to the DENDOBJ layer.
            if (component.Symbol.Flags.Contains("insert_to_current_layer"))
            {
                symbolID += graphicObject.LayerID;
            }
            else if (!component.Symbol.Flags.Contains("specifictrade"))
            {
                cadLayerId = RohrnetzLayers.DENDOBJ.CadLayerID;
            }
            // The graphic is picked by drawing type, plus the DIN label in DIN mode. When there is
            // no match, an ArgumentException is thrown, and more than one match throws.
            var graphic = component.Symbol.Graphics.SingleOrDefault(g => g.Id == (_drawingType + (_dinMode ? BauteilLibrary.DinLabel : string.Empty)));
            if (graphic == null)
            {
                throw new ArgumentException($"Grafik für Symbol {componentId} nicht in der Symbol Datenbank gefunden!");
            }
            // symbolID, with the layer suffix when the flag was set, is passed as the block
            // identifier, so insert_to_current_layer components get a block name per layer.
            CadBlock cadBlock = graphic.GetOrCreateCadBlock(_cadEditor.Drawing, symbolID, cadLayerId);
            RohrnetzEntity entity = bauteillibrary.CreateEntity(component, _cadEditor.Drawing, _drawingType, _dinMode) as RohrnetzEntity;
            UebernehmeGraphicObject2RohnetzDaten(graphicObject, entity);
            Point3d location = new Point3d(graphicObject.X, graphicObject.Y, graphicObject.Z) + StrangSchemaOffsetVector;
            double[] rotation = { graphicObject.RX, graphicObject.RY, graphicObject.RZ };

            RohrnetzSymbol cadRohrnetzSymbol = new RohrnetzSymbol(cadBlock, location, entity, cadLayerId, rotation);
            return cadRohrnetzSymbol.CadObject;
        }

        /// <summary>
        /// Draws the SymID as text of height 0.175 on the GS layer at the object's position,
        /// without the schema offset.
        /// </summary>
        private void DrawTextEntityFromPipeDataObject(GraphicObject pipeDataObject)
        {
            CadText symbolText = new CadText()
            {
                Text = pipeDataObject.SymID,
                LayerID = RohrnetzLayers.GS.CadLayerID,
                Height = 0.175,
                Position = new Point3d(pipeDataObject.X, pipeDataObject.Y, pipeDataObject.Z)
            };

            _cadEditor.Drawing.CadObjects.Add(symbolText);
        }

        private static void UebernehmeGraphicObject2RohnetzDaten(GraphicObject graphicObject, RohrnetzBaseEntity rohrnetzEntity)
        {
        }
    }
}
