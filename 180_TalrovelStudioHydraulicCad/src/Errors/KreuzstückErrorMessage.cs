/*
 * Warns at Warning level that four pipes cross at one point and asks whether this connection is
 * intended, for one entity, with arrow text RohrKreuzung and the crossing point passed to the base
 * after it.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using System;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class KreuzstückErrorMessage : EntityError
    {
        public KreuzstückErrorMessage(CadEntity cadEntity, Point3d crossingPoint)
            : base("Verdächtige Kreuzung von vier Leitungen. Ist diese Verbindung beabsichtigt?",
                new[] { cadEntity }, "MSG_KreuzstückErrorMessage", MessageLevel.Warning, "RohrKreuzung", crossingPoint)
        {
        }
    }
}
