/*
 * Declares a service that creates, updates, deletes if present and checks for a legend, each
 * selected by a legend entity type T; creation also takes a bounding box and a scale factor that
 * defaults to 1.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Core.EntityModel.Beschriftung.Legende.Legende
{
    public interface ILegendenService
    {
        void ErzeugeLegende<T>(string titel, IEnumerable<LegendeItem> legendeItems, BoundingBox boundingBox,
            string layerId, double boundingBoxScaleFactor = 1d) where T : LegendeBaseEntity, new();

        void AktualisiereLegende<T>(string titel, IEnumerable<LegendeItem> legendeItems, string layerId)
            where T : LegendeBaseEntity, new();

        void LöscheLegendeWennExistiert<T>() where T : LegendeBaseEntity, new();

        bool LegendeExists<T>() where T : LegendeBaseEntity, new();
    }
}
