/*
 * Turns library components into CAD objects for a pipework drawing: data entities with their
 * connection points, and named CAD blocks built from the component's graphic for the drawing type.
 * Every block and entity lookup uses the graphic whose id is the drawing type, with "DIN" appended
 * in DIN mode; the trade-aware overload falls back to the plain drawing type and the layer-only
 * overload does not. CreateCadSymbol ties both paths together, pairing a positioned block
 * reference with a freshly created entity. The shared instance is reached through Instance and
 * holds no state besides the PropertyChanged event.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Exceptions;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;
using IComponent = Talrovel.Core.BauteilLibrary.Contracts.IComponent;

namespace Talrovel.Core.EntityModel.Pipework
{
    public class BauteilLibrary : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for Instance; it is created on first access with no locking, so first use
        /// from two threads at once can build two instances.
        /// </summary>
        private static BauteilLibrary _instance;
        /// <summary>
        /// These suffixes end every generated block name, so blocks for the same symbol and drawing
        /// type stay apart between DIN and comfort mode.
        /// </summary>
        public static string DinLabel = "DIN";
        public static string KomfortLabel = "Komfort";

        private BauteilLibrary()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public static BauteilLibrary Instance => _instance ?? (_instance = new BauteilLibrary());

        /// <summary>
        /// Builds one connection per Connection element of the graphic, in element order, copying
        /// its name, allowed layers, height and insertion point relative to the symbol.
        /// </summary>
        public static CadEntityConnection[] CreateRohrnetzEntityConnections(RohrnetzEntity rohrnetzEntity, Graphic graphic)
        {
            // The pre-increment makes ids start at 1; ToArray runs the lazy Select exactly once,
            // so a graphic with three connections gets ids 1, 2 and 3.
            byte id = 0;
            return graphic.Elements.OfType<Connection>().Select(symbolConnection =>
                new CadEntityConnection
                {
                    ParentEntity = rohrnetzEntity,
                    Id = ++id,
                    ConnectionName = symbolConnection.Id,
                    AnschliessbareLayer = symbolConnection.Layers.ToArray(),
                    Direction = (Direction)symbolConnection.Type,
                    GeodaetischeHoehe = symbolConnection.GeodeticHeight,
                    RelativerVerbindungsPunkt = new Point3d(symbolConnection.InsertionPoint.X, symbolConnection.InsertionPoint.Y, symbolConnection.InsertionPoint.Z)
                }).ToArray();
        }

        /// <summary>
        ///     Erstellt eine Entity die von der EntityFactory erzeugt wird, Diese legt die Connection und loads the properties
        /// </summary>
        /// <param name="symbolToAdd"></param>
        /// <param name="cadDocument"></param>
        /// <param name="drawingType"> </param>
        /// <param name="dinMode"></param>
        /// <returns></returns>
        public CadEntity CreateEntity(IComponent symbolToAdd, IDrawing cadDocument, DrawingType drawingType, bool dinMode = false)
        {
            CadEntity entity;
            // A component kind that maps to a null or empty name gets a plain RohrnetzEntity; any
            // other kind is built by the drawing's entity factory.
            var entityName = ComponentEntityMapper.GetEntityName(symbolToAdd.ComponentKind);
            if (string.IsNullOrEmpty(entityName))
            {
                entity = new RohrnetzEntity();
            }
            else
            {
                entity = cadDocument.GetEntityRepository().EntityFactory.CreateEntity(entityName);
            }
            entity.LocalizedEntityTypeName = symbolToAdd.Name;
            entity.Bauteilklasse = symbolToAdd.ComponentKind.ToString();
            entity.SymbolId = symbolToAdd.Id.ToString();
            entity.Drawing = cadDocument;

            // Properties are loaded from the symbol's flags before connections are attached, and
            // for every entity type, not only pipework ones.
            entity.LoadPropertiesFromSymbolLibrary(symbolToAdd.Symbol.Flags.ToList());
            // Only pipework entities get connections; if neither graphic id exists, Connections
            // keeps whatever the entity already had.
            if (entity is RohrnetzEntity rohrnetzEntity)
            {
                //Get Connections
                var graphic = symbolToAdd.Symbol.Graphics.SingleOrDefault(g => g.Id == (drawingType + (dinMode ? DinLabel : string.Empty))) ??
                              symbolToAdd.Symbol.Graphics.SingleOrDefault(g => g.Id == drawingType.ToString());
                if (graphic != null)
                {
                    rohrnetzEntity.Connections = CreateRohrnetzEntityConnections(rohrnetzEntity, graphic);
                }
            }
            return entity;
        }

        /// <summary>
        ///     Returns a CadBlock
        /// </summary>
        /// <param name="gewerkId"></param>
        /// <param name="activelayer"></param>
        /// <param name="symbol"></param>
        /// <param name="cadDocument"></param>
        /// <param name="dinMode"> </param>
        /// <param name="insertionlayer"></param>
        /// <param name="createAnonymousBlock"></param>
        /// <param name="ignoreLayerValidation"></param>
        /// <param name="insertInLayerId"></param>
        /// <returns></returns>
        /// <exception cref="InvalidUserOperationException"></exception>
        public CadBlock GetCadBlock(GewerkId gewerkId, LogicalLayer activelayer, IComponent symbol, IDrawing cadDocument, bool dinMode, out string insertionlayer, bool createAnonymousBlock = false, bool ignoreLayerValidation = false, string insertInLayerId = null)
        {
            // Drawing type as a string, used both in the block name (upper-cased) and as the
            // graphic id prefix.
            var drawingType = cadDocument.DrawingInfo.DrawingType.ToString();
            // For symbol "X" in a DIN drawing the name is "X_<TYPE>_DIN", so GetOrCreateCadBlock
            // can reuse an existing block with the same name.
            var blockname = $"{symbol.Id}_{drawingType.ToUpper()}_{(dinMode ? DinLabel : KomfortLabel)}";
            // Layer choice runs in this priority: an explicit layer id, then the active layer for
            // symbols flagged insert_to_current_layer, then DENDOBJ for symbols without the
            // specifictrade flag, otherwise the trade's default component layer.
            if (insertInLayerId != null)
            {
                //Set Layer to insert
                insertionlayer = insertInLayerId;
            }
            else if (symbol.Symbol.Flags.Contains("insert_to_current_layer"))
            {
                //Set Layer to insert
                var selectedLayer = activelayer.CadLayerID;
                // The active layer is matched case-insensitively by CAD layer id among the trade's
                // layers; if it is not found there, no validation takes place and insertion still
                // goes to the active layer.
                var selectedLayerId = LogicalLayers.Instance.GetGewerkSpecificLayers(gewerkId).SingleOrDefault(l => string.Equals(l.CadLayerID, selectedLayer, StringComparison.CurrentCultureIgnoreCase));
                if (selectedLayerId != null)
                {
                    var layer = selectedLayerId.TalrovelID.ToString();
                    // The symbol must list the layer's TalrovelID among its allowed layers unless
                    // validation is switched off. The user sees a message box before the exception
                    // is thrown, so callers should not show the message a second time.
                    if (!ignoreLayerValidation && !symbol.Symbol.Layers.Contains(layer))
                    {
                        var message = $"Das Symbol '{symbol.Id}' darf nicht auf dem Layer '{selectedLayer}' eingefügt werden.";
                        new MessageBox().Show(message, "Information", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Information, TalrovelMessageBoxResult.None);
                        throw new InvalidUserOperationException(message);
                    }
                }
                // The active layer's TalrovelID is appended with no separator, giving one block
                // per layer, so a block made for one layer is not reused on another.
                insertionlayer = activelayer.CadLayerID;
                blockname += activelayer.TalrovelID;
            }
            else if (!symbol.Symbol.Flags.Contains("specifictrade"))
            {
                //DENDOBJ
                insertionlayer = RohrnetzLayers.DENDOBJ.CadLayerID;
            }
            else
            {
                insertionlayer = GewerkLayerManager.Instance.GetDefaultBauteilLayer(gewerkId).CadLayerID;
            }
            // In DIN mode "<type>DIN" is tried first and the plain type is the fallback; outside
            // DIN mode both lookups use the same id. SingleOrDefault throws if two graphics share
            // an id.
            var graphic = symbol.Symbol.Graphics.SingleOrDefault(g => g.Id == (drawingType + (dinMode ? DinLabel : string.Empty))) ??
                          symbol.Symbol.Graphics.SingleOrDefault(g => g.Id == drawingType);
            // This check runs after layer validation, so a rejected layer shows its message box
            // even when the graphic would also be missing.
            if (graphic == null)
            {
                throw new InvalidUserOperationException($"Das Symbol '{symbol.Id}' steht im Zeichnungstyp '{drawingType}' leider nicht zur Verfügung.");
            }
            // An empty name is passed so GetOrCreateCadBlock does not find an existing block by
            // name; the out layer is still set as chosen above.
            if (createAnonymousBlock)
            {
                blockname = string.Empty;
            }
            return graphic.GetOrCreateCadBlock(cadDocument, blockname, insertionlayer);
        }

        /// <summary>
        ///     A block referencing a block with given nameof in the given Drawing, with 1/1 Scale
        ///     This Method gets the entity from the model view
        /// </summary>
        /// <param name="gewerkId"></param>
        /// <param name="activelayer"></param>
        /// <param name="symbol"></param>
        /// <param name="cadDocument"></param>
        /// <param name="dinMode"> </param>
        /// <param name="createAnonymousBlock"></param>
        /// <param name="ignoreLayerValidation"></param>
        /// <param name="insertInLayerId"></param>
        /// <returns></returns>
        /// <exception cref="InvalidUserOperationException"></exception>
        public CadBlockReference GetCadBlockReference(GewerkId gewerkId, LogicalLayer activelayer, IComponent symbol, IDrawing cadDocument, bool dinMode = false, bool createAnonymousBlock = false, bool ignoreLayerValidation = false, string insertInLayerId = null)
        {
            // The reference sits at the origin with scale 1 on the layer GetCadBlock picked;
            // callers move it afterwards.
            var blockref = new CadBlockReference(GetCadBlock(gewerkId, activelayer, symbol, cadDocument, dinMode, out var insertionlayer, createAnonymousBlock, ignoreLayerValidation, insertInLayerId), Point3d.Origin, 1) { LayerID = insertionlayer };
            return blockref;
        }

        /// <summary>
        /// Only the component's block is taken from the helper; a second reference to it is placed
        /// at position on insertionLayer, and the entity is built separately for the same drawing
        /// type and mode.
        /// </summary>
        public TEntitySymbol CreateCadSymbol<TEntitySymbol, TEntity>(IComponentRepository componentRepository, ComponentId componentId, IDrawing cadDocument, string insertionLayer, Point3d position, bool dinMode, CadFormat cadFormat = null)
            where TEntitySymbol : CadSymbol<TEntity>, new()
            where TEntity : CadEntity, new()
        {
            var drawingType = cadDocument.DrawingInfo.DrawingType;

            var component = componentRepository.GetComponent(componentId);
            // The helper's reference at the origin is thrown away; only its ReferencedBlock is
            // kept.
            var blockref = new CadBlockReference(GetCadBlockReference(component, insertionLayer, cadDocument, dinMode).ReferencedBlock, position, 1) { LayerID = insertionLayer };

            if (cadFormat != null)
            {
                blockref.Format = cadFormat;
            }

            // The as cast leaves DataEntity null when the created entity is not a TEntity, for
            // example when the component kind maps to a different factory type.
            var cadSymbol = new TEntitySymbol
            {
                CadObject = blockref,
                DataEntity = CreateEntity(component, cadDocument, drawingType, dinMode) as TEntity
            };
            return cadSymbol;
        }

        /// <summary>
        /// Wraps the layer-only GetCadBlock overload in a reference at the origin, scale 1, on the
        /// given layer.
        /// </summary>
        private CadBlockReference GetCadBlockReference(IComponent component, string insertionLayer,
            IDrawing drawing, bool dinMode)
        {
            var blockref = new CadBlockReference(GetCadBlock(component, insertionLayer, drawing, dinMode), Point3d.Origin, 1) { LayerID = insertionLayer };
            return blockref;
        }

        /// <summary>
        /// Unlike the trade-aware overload, this one takes the layer as given and does not fall
        /// back from the DIN graphic to the plain one.
        /// </summary>
        public CadBlock GetCadBlock(IComponent symbol, string insertionLayer, IDrawing cadDocument, bool dinMode)
        {
            var drawingType = cadDocument.DrawingInfo.DrawingType.ToString();
            // The name is built before the STRANG override below, so it keeps the drawing's real
            // type even when the graphic comes from "plan".
            var blockname = $"{symbol.Id}_{drawingType.ToUpper()}_{(dinMode ? DinLabel : KomfortLabel)}";

            // Only symbols flagged specifictrade are accepted; any other symbol stops here with
            // NotImplementedException.
            if (!symbol.Symbol.Flags.Contains("specifictrade"))
            {
                throw new NotImplementedException("SpecificTrade wird nicht unterstützt");
            }
            // Symbols whose id starts with STRANG always use the "plan" graphic, or "planDIN" in
            // DIN mode, whatever the drawing type.
            if (symbol.Id.ToString().StartsWith("STRANG"))
            {
                //Spezialbehandlung solange keine Konnektoren vorhanden sind
                drawingType = "plan";
            }
            // No fallback: in DIN mode a symbol that has only the plain graphic fails with the
            // exception below, whose message names the type actually searched.
            var graphic = symbol.Symbol.Graphics.SingleOrDefault(g => g.Id == (drawingType + (dinMode ? DinLabel : string.Empty)));
            if (graphic == null)
            {
                throw new InvalidUserOperationException($"Das Symbol '{symbol.Id}' steht im Zeichnungstyp '{drawingType}' leider nicht zur Verfügung.");
            }
            return graphic.GetOrCreateCadBlock(cadDocument, blockname, insertionLayer);
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name when none is passed.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Forwards any drawing-info change as a change with a null property name, which tells
        /// INotifyPropertyChanged listeners that all properties may have changed.
        /// </summary>
        private void DrawingInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(null);
        }
    }
}
