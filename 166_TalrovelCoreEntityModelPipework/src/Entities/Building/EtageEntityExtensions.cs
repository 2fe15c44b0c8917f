/*
 * Turns an EtagenEntity into an Etage by passing its floor number, designation, description,
 * ceiling thickness, height and floor build-up, in that order, straight to the Etage constructor;
 * nothing is checked or defaulted here, so the entity's current values carry over as they are.
 */
#region Using Directives


using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

using JetBrains.Annotations;

using Teigha.DatabaseServices;
using Teigha.Geometry;

using BoundingBox = Talrovel.Core.CadApi.GraphicPrimitives.BoundingBox;

#endregion Using Directives

namespace Talrovel.Core.EntityModel.Pipework.Entities.Building {
  public static class EtageEntityExtensions {
    public static Etage ToEtage(this EtagenEntity entity) => new Etage(entity.FloorNr, entity.Bezeichnung, entity.Beschreibung,
                                                                    entity.DeckenStaerke, entity.Hoehe, entity.FussbodenAufbau
                                                                   );
  }
}
