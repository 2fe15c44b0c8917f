/*
 * Adds an Erase extension to entity sequences that reads each entity's Handle into an array,
 * enumerating the input exactly once.
 */
using System.Collections.Generic;
using Remote = Talrovel.Studio.EntityModel.Interfaces.Proxy.IDataAccessProxy;
using Talrovel.Studio.EntityModel.SymbolEntityContainer;
using System.Linq;

namespace Talrovel.Studio.EntityModel
{
    public static class CadEntityCollectionExtensions
    {
        public static void Erase(this IEnumerable<CadEntity> entitiesToDelete)
        {
         
            var entityHandles=  entitiesToDelete.Select(e => e.Handle).ToArray();
        }
    }
}
