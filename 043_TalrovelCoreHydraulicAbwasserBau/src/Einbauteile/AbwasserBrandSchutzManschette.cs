/*
 * Registers the wastewater fire protection collar as a persistable component bound to its CAD
 * component kind. It adds no members, so all behaviour comes from BrandSchutzManschette.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Cad, componentKind.ProaquaAbwasserBrandschutzManschette)]
    public class AbwasserBrandSchutzManschette : BrandSchutzManschette 
    {
    }
}
