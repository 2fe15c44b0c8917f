/*
 * Runs each registered component importer over one TeilstreckenModell and ParameterList and merges
 * the ObjectIds that the importers report as imported. The importers run in array order, and each
 * one scans the whole model for its own component type.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.ComponentParameter;
using Talrovel.Core.Dpni.Implementation.Shared.Parameter.Abwasser;
using Talrovel.Core.Dpni.Implementation.Shared.Parameter.Heating.Erzeuger;
using Talrovel.Core.Dpni.Implementation.Shared.Parameter.Heating.Verbraucher;
using Talrovel.Core.Dpni.Implementation.Shared.Parameter.Trinkwasser;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Dpni.Implementation.Shared.Parameter
{
    internal class ComponentParameterImporter
    {
        /// <summary>
        /// Holds one importer per supported component type. A component whose type has no importer
        /// here gets no parameters.
        /// </summary>
        readonly IComponentParameterImporter[] _componentImporters =
        {
            new ThermischerErzeugerImporter(),
            new FußbodenHeizungsVerteilerEndBauteilImporter(),
            new ThermischerVerbraucherImporter(),
            new WohnungsÜbergabeStationHeizungImporter(),
            new AnschlussteilPwImporter(),
            new AnschlussteilWwImporter()
        };

        /// <summary>
        /// The result lists each ObjectId only once because Distinct removes ids reported by more
        /// than one importer. An empty model or parameter list yields an empty array.
        /// </summary>
        internal IEnumerable<string> ImportParameter(ParameterList parameterList, TeilstreckenModell teilstreckenModell)
        {
            var listOfImportedComponents = new List<string>();
            foreach (var componentImporter in _componentImporters)
            {
                listOfImportedComponents.AddRange(componentImporter.Import(teilstreckenModell, parameterList));
            }
            return listOfImportedComponents.Distinct().ToArray();
        }
    }
}
