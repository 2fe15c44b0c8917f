/*
 * Base of all tree nodes. A node carries the symbol id, the CAD handle, the matched hydraulic
 * component (which may be null) and Delta, its offset relative to its parent, which GetComponents
 * adds up from the root.
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Core.BauteilLibrary.Model;
using Component = Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component;
using System;

namespace Talrovel.Core.Isometric.Model
{
    public abstract class IsoTreeNode
    {
        public ComponentId ComponentId { get; }
        public string CadHandle { get; }
        public Component CalculatedComponent { get; }
        public Vec3d Delta { get; }

        protected IsoTreeNode(ComponentId componentId,
                           string cadHandle,
                           Component calculatedComponent,
                           Vec3d delta)
        {
            // A null id throws ArgumentException rather than ArgumentNullException.
            ComponentId = componentId ?? throw new ArgumentException("Fehlende Id für IsoTreeNode.");
            CadHandle = cadHandle;
            CalculatedComponent = calculatedComponent;
            Delta = delta;
        }

        public override string ToString()
        {
            return ComponentId.ToString();
        }
    }
}
