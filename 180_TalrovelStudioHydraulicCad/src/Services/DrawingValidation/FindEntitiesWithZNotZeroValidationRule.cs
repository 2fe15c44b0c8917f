/*
 * Flags pipe segments and pipe-network objects whose Z coordinate differs from zero by more than
 * 0.0001. The entities are turned into a list once and filtered by two LINQ queries. One query
 * keeps segments whose start or end point is off zero, and the other keeps network objects whose
 * center point is off. Each non-empty result becomes a single aggregated error that holds all
 * offending entities and states their count in its text. An empty result adds no message.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Hydraulic.Cad.Errors;

namespace Talrovel.Studio.Hydraulic.Cad.Services.DrawingValidation;

/// <summary>
/// Prüft die Z - Koordinaten der Elemente
/// </summary>
[Serializable]
public class FindEntitiesWithZNotZeroValidationRule : DrawingValidationRule
{
    public override void ValidateEntities(IEnumerable<CadEntity> zuPrüfendeEntities,
        GewerkId zuPrüfendesGewerk)
    {
        // The comparison is strict: a Z of 0.00005 or exactly 0.0001 passes, while 0.0002 or
        // -0.0002 is reported.
        var delta = 0.0001;

        // An existing List is reused; any other sequence is enumerated once here, because both
        // queries read it.
        var entitiesList = zuPrüfendeEntities as List<CadEntity> 
            ?? zuPrüfendeEntities.ToList();

        //Prüfung der Rohrsegmente
        var zUngleichZwischenKnoten =
            from item in entitiesList.OfType<RohrsegmentEntity>()
            let cadLine = (item.GetCadObject() as CadLine)
            where Math.Abs(cadLine.StartPoint.Z - 0) > delta
                    || Math.Abs(cadLine.EndPoint.Z - 0) > delta
            select item;

        //Prüfung der Rohrnetze
        var zUngleich0Knoten =
            from item in entitiesList.OfType<RohrnetzEntity>()
            let cadObj = (item.GetCadObject())
            where Math.Abs(cadObj.CenterPoint.Z - 0) > delta
            select item;

        // Both queries are deferred and only run when the Generate methods turn them into lists. A
        // segment is caught if either endpoint is off, e.g. start Z 0 and end Z 0.5.
        GenerateRohrsegmentsErrorMessage(zUngleichZwischenKnoten);
        GenerateRohrnetzEntitiesError(zUngleich0Knoten);
    }

    private void GenerateRohrnetzEntitiesError(IEnumerable<RohrnetzEntity> rohrnetzEntities)
    {
        // The list is built once, so Any and Count don't evaluate the query again.
        var rohrnetzEntitiesList = rohrnetzEntities as List<RohrnetzEntity> ?? rohrnetzEntities.ToList();

        if (!rohrnetzEntitiesList.Any())
            return;

        var error = new ZUngleich0RohrnetzEntitiesError(rohrnetzEntitiesList)
        {
            Text = String.Format(
                "Bei Rohrnetzobjekten wurden {0} z-Koordinaten ungleich 0 gefunden.",
                rohrnetzEntitiesList.Count())
        };

        MessageLogger.Add(error);
    }

    private void GenerateRohrsegmentsErrorMessage(
        IEnumerable<RohrsegmentEntity> rohrsegmentEntities)
    {
        var rohrsegmentEntitiesList = rohrsegmentEntities 
            as List<RohrsegmentEntity> ?? rohrsegmentEntities.ToList();

        if (!rohrsegmentEntitiesList.Any())
            return;

        // The count is of entities, not coordinates: a segment with both endpoints off zero counts
        // once, so two such segments give "2".
        var error = new ZUngleich0RohrsegmentsError(rohrsegmentEntitiesList)
        {
            Text = String.Format(
                "Bei Leitungen wurden {0} z-Koordinaten ungleich 0 gefunden.",
                rohrsegmentEntitiesList.Count())
        };

        MessageLogger.Add(error);
    }
}
