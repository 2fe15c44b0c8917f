/*
 * Root object for XML serialization, holding the list of all mappings.
 */
using System.Collections.Generic;

namespace Talrovel.Revit.Ralmeria.Mappings
{
    public class Mappings : PersistableObject
    {
        public List<Mapping> MappingList { get; set; }
    }
}
