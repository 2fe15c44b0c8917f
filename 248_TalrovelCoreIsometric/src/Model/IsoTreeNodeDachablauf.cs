/*
 * Node for a component whose symbol id contains "DACH". Its delta is always Vec3d.Zero, so it
 * never moves its descendants' summed offset.
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Core.BauteilLibrary.Model;
using Component = Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component;
using Talrovel.Core.EntityModel.Pipework;

namespace Talrovel.Core.Isometric.Model
{
    public sealed class IsoTreeNodeDachablauf : IsoTreeNode
    {
        public IsoTreeNodeDachablauf(ComponentId componentId,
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
