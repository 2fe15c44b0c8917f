/*
 * Exposes the built-in components that belong to a thermal generator as a sequence of Einbauteil.
 */
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Fluid.Bauteile
{
    public interface IThermischerErzeugerEinbauteile
    {
        IEnumerable<Einbauteil> ErzeugerEinbauteile { get; }
    }
}
