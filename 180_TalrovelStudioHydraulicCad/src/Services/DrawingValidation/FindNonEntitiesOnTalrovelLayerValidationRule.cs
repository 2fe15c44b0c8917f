/*
 * Reports drawing objects on one trade's Talrovel layers that none of the checked entities
 * accounts for. The handles of all given entities go into a set. The CAD layer IDs of the logical
 * layers registered for the given GewerkId are collected, and the CAD objects on those layers are
 * fetched, leaving out texts and leaders. Every object whose handle is not in the set produces an
 * error that carries its handle and layer ID and is marked as deletable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Exceptions;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Studio.Hydraulic.Cad.Services.DrawingValidation;

public class FindNonEntitiesOnTalrovelLayerValidationRule : DrawingValidationRule
{
    private readonly ICadDocument _cadDocument;
    private readonly IMessageCollection _messageCollection;

    public override void ValidateEntities(IEnumerable<CadEntity> zuPrüfendeEntities,
        GewerkId zuPrüfendesGewerk)
    {
        // A hash set gives constant-time lookups per object, and duplicate handles collapse into
        // one entry.
        var handlesToComapre = new HashSet<String>();

        foreach (var entity in zuPrüfendeEntities)
        {
            handlesToComapre.Add(entity.Handle);
        }

        // Only layers registered for the checked trade are scanned, so objects on other trades'
        // layers are never reported.
        var layerIds = LogicalLayers.Instance
        .RegisteredLayers.Where(item => item.GewerkId == zuPrüfendesGewerk)
        .Select(item => item.CadLayerID)
        .ToArray();

        // Texts and leaders are filtered out here, so they are never reported even when no entity
        // matches them.
        var entityLessObjsOnWfLayers = _cadDocument.CadObjects.GetCadObjects(layerIds)
            .Where(c => !(c is CadText))
            .Where(c => !(c is CadLeader));

        foreach (var obj in entityLessObjsOnWfLayers)
        {
            // An object is reported only when no checked entity shares its handle.
            if (handlesToComapre.Contains(obj.Handle) == false)
            {
                var talrovelException =
                    new InvalidDrawingObjectException(
                        DitaText.Create_Deprecated("Unbekanntes Objekt auf Talrovel-Layer: "
                            + obj.LayerID,  
                            "MSG_UnbekanntesObjektAufTalrovelLayer"
                        ),
                        obj.Handle, null)
                    { CanDeleteDrawingObject = true };

                _messageCollection.Add(talrovelException, MessageLevel.Error);
            }

        }
    }
}
