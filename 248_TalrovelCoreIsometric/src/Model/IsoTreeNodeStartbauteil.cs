/*
 * Root node of a tree built by IsoTreeBuilder. Its delta is zero, and it can hold the transition
 * diameter read from a Teilfüllungsübergang.
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Core.EntityModel.Pipework;

namespace Talrovel.Core.Isometric.Model
{
    public sealed class IsoTreeNodeStartbauteil : IsoTreeNode
    {
        public IsoTreeNodeStartbauteil(Core.BauteilLibrary.Model.ComponentId componentId,
                           string cadHandle,
                           Component calculatedComponent,
                           int? übergangsNennweite)
            : base(componentId,
                   cadHandle,
                   calculatedComponent,
                   Vec3d.Zero)
        {
            ÜbergangsNennweite = übergangsNennweite;
        }

        /// <summary>
        /// Null unless the matched component was a Teilfüllungsübergang. When set, IsoTreeBuilder
        /// uses it ahead of any section diameter.
        /// </summary>
        public int? ÜbergangsNennweite { get; }
    }
}
