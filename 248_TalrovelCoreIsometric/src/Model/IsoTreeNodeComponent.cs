/*
 * Node for an ordinary fitting or device. Its delta is always Vec3d.Zero, so it adds no offset to
 * the nodes below it when GetComponents sums offsets.
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Core.BauteilLibrary.Model;
using Component = Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component;
using Talrovel.Core.EntityModel.Pipework;

namespace Talrovel.Core.Isometric.Model
{
    public sealed class IsoTreeNodeComponent : IsoTreeNode
    {
        public IsoTreeNodeComponent(ComponentId componentId,
                           string cadHandle,
                           Component calculatedComponent,
                           Vec3d startPosition)
            : base(componentId,
                   cadHandle,
                   calculatedComponent,
                   Vec3d.Zero)
        {
        }
    }
}
