/*
 * An abstract layer between RegulierVentil and the valves derived from it. It adds no members, so
 * AutomatischesRegulierVentil and its subclasses get their behaviour directly from RegulierVentil.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [Serializable]
    public abstract class AutomatischesRegulierVentilBase : RegulierVentil
    {
    }
}
