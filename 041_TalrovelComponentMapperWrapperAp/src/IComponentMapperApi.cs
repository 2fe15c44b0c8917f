/*
 * Declares the three map calls of the component mapper server, each in a blocking form and in a
 * form that returns a task. The calls fetch the components for a locale, connection mappings for
 * components already tied to a UPW component, and UPW mappings for CAD component descriptions.
 * Every argument is optional and defaults to null or 0.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Talrovel.ComponentMapperWrapper.Model;

namespace Talrovel.ComponentMapperWrapper.Api
{
    /// <summary>
    /// The calls of the component mapper server's map endpoints.
    /// </summary>
    public interface IComponentMapperApi
    {
        List<Component> ApiV20MapGetComponentsPost(string locale = default(string), int operationIndex = 0);
        Task<List<Component>> ApiV20MapGetComponentsPostAsync(string locale = default(string), int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Each ConnectionMappingDescription carries a UPW component id and the connections to map.
        /// The answer is a list of string-to-string dictionaries.
        /// </summary>
        List<Dictionary<string, string>> ApiV20MapTryGetConnectionMappingsPost(List<ConnectionMappingDescription> connectionMappingDescription = default(List<ConnectionMappingDescription>), int operationIndex = 0);
        Task<List<Dictionary<string, string>>> ApiV20MapTryGetConnectionMappingsPostAsync(List<ConnectionMappingDescription> connectionMappingDescription = default(List<ConnectionMappingDescription>), int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Each ComponentDescription is answered in the form of UpwMapping: a UPW component id and,
        /// for each connection id, a connection name.
        /// </summary>
        List<UpwMapping> ApiV20MapTryGetUpwMappingsPost(List<ComponentDescription> componentDescription = default(List<ComponentDescription>), int operationIndex = 0);
        Task<List<UpwMapping>> ApiV20MapTryGetUpwMappingsPostAsync(List<ComponentDescription> componentDescription = default(List<ComponentDescription>), int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));
    }
}
