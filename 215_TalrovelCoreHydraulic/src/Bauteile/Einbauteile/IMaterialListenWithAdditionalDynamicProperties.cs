/*
 * Material-list component that adds its own entries to a string dictionary of dynamic properties
 * for a given section.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface IMaterialListenWithAdditionalDynamicProperties: IMaterialListenBauteil
    {
        void AddDynamicPropertiesFürBauteil(Teilstrecke teilstrecke, Dictionary<string, string> dynamicProperties);
    }
}
