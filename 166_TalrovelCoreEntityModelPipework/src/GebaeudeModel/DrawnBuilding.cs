/*
 * Reads the drawing's floor entities once, in the constructor, sorted by ascending FloorNr, and
 * answers every later lookup from that fixed array. Etagen projects the entities into Etage
 * objects on first access and caches them, so values changed on the entities afterwards do not
 * show up in the cached list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;

namespace Talrovel.Core.EntityModel.Pipework.GebaeudeModel
{
    public class DrawnBuilding : IDisposable
    {
        private IEnumerable<Etage> _etagen;

        public DrawnBuilding(IDrawing drawing)
        {
            var entityRepository = drawing.GetEntityRepository();

            this.EtagenEntities = entityRepository.GetEntities<EtagenEntity>().OrderBy(item => item.FloorNr).ToArray();
        }

        public IEnumerable<EtagenEntity> EtagenEntities { get; }

        public IEnumerable<Etage> Etagen =>
          _etagen ?? (_etagen = EtagenEntities.Select(et => new Etage()
          {
              FloorNr = et.FloorNr,
              Bezeichnung = et.Bezeichnung,
              Beschreibung = et.Beschreibung,
              DeckenStaerke = et.DeckenStaerke,
              Hoehe = et.Hoehe,
              FussbodenAufbau = et.FussbodenAufbau
          }).ToArray());

        /// <summary>
        /// Returns the first floor, in ascending FloorNr order, whose IsPointInside accepts the
        /// point, or null when none does.
        /// </summary>
        public EtagenEntity GetEtageFromPoint(Teigha.Geometry.Point3d point3d) =>
          this.EtagenEntities.FirstOrDefault(etage => etage.IsPointInside(point3d));

        /// <summary>
        /// Single throws when no floor, or more than one floor, has this number.
        /// </summary>
        public EtagenEntity GetEtagenDaten(int floorNr) =>
          this.EtagenEntities.Single(etage => etage.FloorNr == floorNr);

        public void Dispose()
        {

        }
    }
}
