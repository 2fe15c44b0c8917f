/*
 * Template for floor-pipe strategies. CreateConnectionPaths narrows the room to a processing box,
 * stores that box on the room, and validates connection spacing and heights against it. Only after
 * validation passes does it call the derived steps in a fixed order: segments, then connection
 * order, then paths. The segment properties and AnbindungsReihenfolge carry state between those
 * steps. TryGetStockwerksleitungsErgebnis wraps the run, passes messages to the global list and
 * returns null when any message exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AnbindeVarianten;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungShared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk;

public abstract class TwStockwerksLeitungsStrategy : TwStrategy
{
    /// <summary>
    /// One validator instance per strategy, reused for every layer that CheckDistances examines.
    /// </summary>
    private readonly ConnectionsDistanceValidator _connectionsDistanceValidator;

    protected TwStockwerksLeitungsStrategy()
    {
        AnbindeVariantenProvider = new AnbindeVariantenProvider();
        AnbindungsReihenfolge = new List<ComponentAnbindungsInfo>();
        _connectionsDistanceValidator = new ConnectionsDistanceValidator();
    }

    public abstract bool IsMatchingStrategy(string currentLayer, IEnumerable<string> relevanteLayer,
        RbzConfig rbzConfig, ZirkulationsAnbindungsTyp zirkulationsAnbindungsTyp);

    protected abstract StockwerksleitungsErgebnis CreateConnectionPathsIntern(CntBoundingBox roomBoundingBox,
        RbzConfig rbzConfig);

    protected abstract void CreateLeitungsAbschnitte(RbzConfig rbzConfig);

    protected abstract void CreateAnbindungsReihenfolge(List<CntComponent> cntComponents, CntDirection versorgungsRichtung,
        RbzConfig rbzConfig);

    /// <summary>
    /// The ring ordering step reads these segments, and CreateConnectionPaths runs it after
    /// CreateLeitungsAbschnitte.
    /// </summary>
    protected StockwerksLeitungsabschnitt VersorgungsLeitung { get; set; }
    protected StockwerksLeitungsabschnitt RückführungsLeitung { get; set; }

    protected AnbindeVariantenProvider AnbindeVariantenProvider;
    /// <summary>
    /// Starts as an empty list; CreateAnbindungsReihenfolge replaces or reads it.
    /// </summary>
    protected List<ComponentAnbindungsInfo> AnbindungsReihenfolge;

    protected void SetToDirection(List<ComponentAnbindungsInfo> anbindungsInfos, CntDirection direction)
    {
        foreach (var anbindungsInfo in anbindungsInfos)
        {
            anbindungsInfo.Direction = direction;
        }
    }

    /// <summary>
    /// The processing box is set on the room even when validation fails. On failure the method
    /// returns null, and the reasons are left in Messages.
    /// </summary>
    public StockwerksleitungsErgebnis CreateConnectionPaths(CntRoom cntRoom, string curLayer,
        string[] relevanteLayerArray, StockwerksAusfädelungsInfo stockwerksAusfädelungsInfo, RbzConfig rbzConfig)
    {
        var processingBoundingBox = CalculateProcessingBoundingBox(cntRoom, curLayer);
        cntRoom.SetProcessingBoundingBox(processingBoundingBox);

        if (!CanExectuteStrategy(relevanteLayerArray, cntRoom.ProcessingBoundingBox, stockwerksAusfädelungsInfo.Components,
                rbzConfig))
            return null;

        CreateLeitungsAbschnitte(rbzConfig);
        CreateAnbindungsReihenfolge(stockwerksAusfädelungsInfo.Components, stockwerksAusfädelungsInfo.Anbindungsrichtung,
            rbzConfig);

        return CreateConnectionPathsIntern(cntRoom.ProcessingBoundingBox, rbzConfig);
    }

    /// <summary>
    /// Keeps the smallest InsertionPoint.Y among components that have at least one connection on
    /// curLayer; it uses the component's insertion point, not the connection position. Example:
    /// matching components at Y 0.5 and 0.3 in a room spanning Y 0 to 2.8 give a box from 0.3 to
    /// 2.8 with the room's X range. With no match the room box is returned.
    /// </summary>
    private CntBoundingBox CalculateProcessingBoundingBox(CntRoom cntRoom, string curLayer)
    {
        var components = cntRoom.CntComponents;
        double? maxConnectionY = null;
        foreach (var cntComponent in components)
        {
            foreach (var cntComponentConnection in cntComponent.ComponentConnections)
            {
                if (!cntComponentConnection.IsAcceptedLayer(curLayer))
                    continue;

                // A candidate replaces the current value only when it is strictly smaller.
                if (maxConnectionY.HasValue && !(cntComponent.InsertionPoint.Y < maxConnectionY.Value))
                    continue;

                maxConnectionY = cntComponent.InsertionPoint.Y;
            }
        }

        if (maxConnectionY.HasValue)
        {
            var roomBoundingBox = cntRoom.RoomBoundingBox;

            return new CntBoundingBox(roomBoundingBox.MinXPos, roomBoundingBox.MaxXPos, maxConnectionY.Value,
                roomBoundingBox.MaxYPos);
        }

        return cntRoom.RoomBoundingBox;
    }

    protected bool CanExectuteStrategy(IEnumerable<string> relevanteLayer, CntBoundingBox boundingBox,
        List<CntComponent> cntComponents, RbzConfig rbzConfig)
    {
        // Reuses the sequence if it is already an array, so it is enumerated only once.
        var relevantLayerArray = relevanteLayer as string[] ?? relevanteLayer.ToArray();

        var validationMessages = new List<RbzMessage>();

        // Both checks run before the decision, so distance errors and a height error can be
        // reported together. Messages gets entries only when validation fails.
        CheckDistances(cntComponents, relevantLayerArray, validationMessages);
        CheckConnectionHeights(boundingBox, cntComponents, relevantLayerArray, validationMessages, rbzConfig);

        if (validationMessages.Any())
        {
            Messages.AddRange(validationMessages);
            return false;
        }

        return true;
    }

    /// <summary>
    /// The return inside the loops ends the whole check at the first failing connection, so at most
    /// one height error is added.
    /// </summary>
    private void CheckConnectionHeights(CntBoundingBox boundingBox, List<CntComponent> cntComponents,
        string[] relevantLayerArray, List<RbzMessage> validationMessages, RbzConfig rbzConfig)
    {
        // The reference bottom is the processing box's MinYPos, which is the narrowed value when
        // CreateConnectionPaths calls this.
        var componentBottomPosY = boundingBox.MinYPos;

        foreach (var cntComponent in cntComponents)
        {
            foreach (var componentConnection in cntComponent.ComponentConnections)
            {
                foreach (var layer in relevantLayerArray)
                {
                    if (!CheckConnectionHeight(componentConnection, layer, cntComponent.Handle, componentBottomPosY,
                            validationMessages, rbzConfig))
                        return;
                }
            }
        }
    }

    /// <summary>
    /// Heights from the floor configuration are divided by 100 before use. A connection fails when
    /// its Y lies within CntBase.Tolerance of the bottom plus the connection height or the return
    /// height. Example: AnbindeHöhePwc 30 and bottom 0.3 give 0.6, so a DEND_TW connection at Y 0.6
    /// is rejected. Layers other than DEND_TW and DEND_TWW always pass.
    /// </summary>
    private bool CheckConnectionHeight(CntComponentConnection componentConnection, string layer, string componentHandle,
        double bottomPosY, List<RbzMessage> validationMessages, RbzConfig rbzConfig)
    {
        switch (layer)
        {
            case "DEND_TW":
                var anbindeHöhePwc = rbzConfig.Trinkwasser.Stockwerk.AnbindeHöhePwc / 100;
                var rückführungsHöhePwc = rbzConfig.Trinkwasser.Stockwerk.RückführungsHöhePwc / 100;
                if (!componentConnection.IsAcceptedLayer("DEND_TW"))
                    break;

                if (Math.Abs(componentConnection.Position.Y - (anbindeHöhePwc + bottomPosY)) < CntBase.Tolerance)
                {
                    validationMessages.Add(new RbzMessage(DitaTextFactory.RBZ_AnschlussAufAnbindeHöhe(), componentHandle,
                        MessageLevel.Error));
                    return false;
                }

                if (Math.Abs(componentConnection.Position.Y - (rückführungsHöhePwc + bottomPosY)) <
                    CntBase.Tolerance)
                {
                    validationMessages.Add(new RbzMessage(DitaTextFactory.RBZ_AnschlussAufRückführungsHöhe(),
                        componentHandle, MessageLevel.Error));
                    return false;
                }

                break;
            case "DEND_TWW":
            {
                if (!componentConnection.IsAcceptedLayer("DEND_TWW"))
                    break;

                var anbindeHöhePwh = rbzConfig.Trinkwasser.Stockwerk.AnbindeHöhePwh / 100;
                var rückführungsHöhePwh = rbzConfig.Trinkwasser.Stockwerk.RückführungsHöhePwh / 100;
                if (Math.Abs(componentConnection.Position.Y - (anbindeHöhePwh + bottomPosY)) <
                    CntBase.Tolerance)
                {
                    validationMessages.Add(new RbzMessage(DitaTextFactory.RBZ_AnschlussAufAnbindeHöhe(), componentHandle,
                        MessageLevel.Error));
                    return false;
                }

                if (Math.Abs(componentConnection.Position.Y - (rückführungsHöhePwh + bottomPosY)) <
                    CntBase.Tolerance)
                {
                    validationMessages.Add(new RbzMessage(DitaTextFactory.RBZ_AnschlussAufRückführungsHöhe(),
                        componentHandle, MessageLevel.Error));
                    return false;
                }

                break;
            }
        }

        return true;
    }

    /// <summary>
    /// For each relevant layer, gathers the connections accepted on that layer across all
    /// components. It asks the validator for vertical overlaps with distance 0 and for horizontal
    /// crowding with distance 0.2, and reports each returned handle once per layer and check.
    /// </summary>
    private void CheckDistances(List<CntComponent> cntComponents, string[] relevantLayerArray,
        List<RbzMessage> validationMessages)
    {
        foreach (var layer in relevantLayerArray)
        {
            var layerComponentConnections = cntComponents
                .SelectMany(c => c.ComponentConnections)
                .Where(c => c.IsAcceptedLayer(layer))
                .ToArray();

            foreach (var verticalHandle in _connectionsDistanceValidator
                         .CheckVerticalConnectionDistance(layerComponentConnections, 0, relevantLayerArray).Distinct())
            {
                validationMessages.Add(new RbzMessage(DitaTextFactory.RBZ_BauteilAnschlussUebereinander(),
                    verticalHandle, MessageLevel.Error));
            }

            foreach (var horizontalHandle in _connectionsDistanceValidator
                         .CheckHorizontalConnectionDistance(layerComponentConnections, 0.2, relevantLayerArray).Distinct())
            {
                validationMessages.Add(new RbzMessage(DitaTextFactory.RBZ_BauteilAnschlussZuDicht(), horizontalHandle,
                    MessageLevel.Error));
            }
        }
    }

    /// <summary>
    /// Only pipe infos flagged IsAnbindungsRelevant contribute layers. Any entry in Messages makes
    /// the result null. The global list receives only the handle-distinct subset of those messages.
    /// </summary>
    public StockwerksleitungsErgebnis TryGetStockwerksleitungsErgebnis(CntRoom cntRoom,
        StrangPipeInfo strangPipeInfo, StrangPipeInfo[] twPipeInfos,
        StockwerksAusfädelungsInfo stockwerksAusfädelungsInfo, RbzConfig rbzConfig,
        List<RbzMessage> globalMessages)
    {
        var relevanteLayers = twPipeInfos.Where(p => p.IsAnbindungsRelevant).Select(p => p.Layer).ToArray();

        var localMessages = new List<RbzMessage>();

        var stockwerkserg = CreateConnectionPaths(cntRoom, strangPipeInfo.Layer, relevanteLayers,
            stockwerksAusfädelungsInfo, rbzConfig);

        localMessages.AddRange(Messages);
        globalMessages.AddRange(DistinctMessagesByHandle(localMessages));

        if (localMessages.Any())
            return null;

        return stockwerkserg;
    }
}
