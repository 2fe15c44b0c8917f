/*
 * Leaf that IsoTreeBuilder adds for the transition, which is not in the CAD drawing. It has zero
 * delta and may carry no calculated component.
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Core.EntityModel.Pipework;

namespace Talrovel.Core.Isometric.Model
{
    public sealed class IsoTreeNodeÜbergangRw : IsoTreeNode
    {
        /// <summary>
        /// Required flow from the first Reinluft or rainwater section, or 0 when that section is
        /// not a pressure-drainage section.
        /// </summary>
        public double VolumeFlowInLitersPerSecond { get; }
        /// <summary>
        /// Preformatted text such as "DN 100", or an empty string when no diameter was found.
        /// </summary>
        public string Nennweite { get; }

        public IsoTreeNodeÜbergangRw(Core.BauteilLibrary.Model.ComponentId componentId,
                           string cadHandle,
                           Component calculatedComponent,
                           double volumeFlowInLitersPerSecond,
                           string nennweite)
            : base(componentId,
                   cadHandle,
                   calculatedComponent,
                   Vec3d.Zero)
        {
            VolumeFlowInLitersPerSecond = volumeFlowInLitersPerSecond;
            Nennweite = nennweite;
        }
    }
}
