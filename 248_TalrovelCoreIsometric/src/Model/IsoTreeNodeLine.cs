/*
 * Node for a pipe segment. It is the only node type that takes its delta as given, so its run
 * vector moves all of its descendants' summed offsets.
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Core.BauteilLibrary.Model;
using Component = Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component;
using Talrovel.Core.EntityModel.Pipework;

namespace Talrovel.Core.Isometric.Model
{
    public sealed class IsoTreeNodeLine : IsoTreeNode
    {
        public IsoTreeNodeLine(ComponentId componentId,
                           string cadHandle,
                           Component calculatedComponent,
                           Vec3d delta)
            : base(componentId,
                   cadHandle,
                   calculatedComponent,
                   delta)
        {
        }
    }
}
