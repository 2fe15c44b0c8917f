/*
 * Node for a section divider. Its delta is the vector from the first to the last connection, so a
 * divider with ends (0,0,0) and (0,0,3) moves its descendants by (0,0,3).
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Core.BauteilLibrary.Model;
using Component = Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component;
using Talrovel.Core.EntityModel.Pipework;

namespace Talrovel.Core.Isometric.Model
{
    public sealed class IsoTreeNodeTeilstreckenTeiler : IsoTreeNode
    {
        public IsoTreeNodeTeilstreckenTeiler(ComponentId componentId,
                           string cadHandle,
                           Component calculatedComponent,
                           Vec3d startPosition,
                           Vec3d endPosition)
            : base(componentId,
                   cadHandle,
                   calculatedComponent,
                   endPosition - startPosition)
        {
        }
    }
}
