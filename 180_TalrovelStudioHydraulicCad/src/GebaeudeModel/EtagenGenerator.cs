/*
 * Rebuilds the floor symbols of a drawing. Existing floor entities are erased, then each new floor
 * is drawn in FloorNr order as a symbol of the building width, stacked upward, and finally the
 * building's reference floor number is stored.
 */
using Talrovel.Core.CadApi;
using Talrovel.Studio.Hydraulic.Cad.Entities.Building;
using Talrovel.Studio.Hydraulic.Cad.Errors;
using Microsoft.Practices.ObjectBuilder2;
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.Hydraulic.Cad.GebaeudeModel
{
    public class EtagenGenerator
    {
        #region Private fields

        /// <summary>
        /// This field is not reset between calls, so a second call on the same instance stacks its
        /// floors above where the previous call ended.
        /// </summary>
        private Point3d _bottomLeftPoint;

        #endregion

        #region Public members
        public void ErstelleEtagenEntities(IDrawing cadDocument, IEnumerable<EtagenEntity> etagenEntities, IEnumerable<EtagenEntity> vorhandeneEtagenEntities, int untersteEtagenNummer, double gebäudeBreite)
        {
            vorhandeneEtagenEntities.ForEach(e => e.Erase());
            foreach(var etagenEntity in etagenEntities.OrderBy(entity => entity.FloorNr))
            {
                var etagenSymbol = new EtagenSymbolStrangschema(etagenEntity, _bottomLeftPoint, gebäudeBreite);
                etagenSymbol.AddToDrawing(cadDocument);
                // Each floor starts at the top of the one below. Heights 3.0 and 2.8 place the
                // floors at y 0 and 3.0 and leave the point at y 5.8.
                _bottomLeftPoint += new Vector3d(0.0, etagenEntity.Hoehe, 0.0);
            }
            // The cast requires cadDocument to be a CadDocument; any other IDrawing throws
            // InvalidCastException.
            var gebaeude = ((CadDocument)cadDocument).ObjectRepository.GetObject<Gebaeude>(GetType().Name, true);
            // A negative lowest floor number is clamped, so -1 gives 0 while 2 stays 2.
            gebaeude.BezugsGeschossnummer = Math.Max(untersteEtagenNummer, 0);
        }
        #endregion
    }
}
