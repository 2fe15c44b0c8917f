/*
 * Keeps a set of type names that may be tolerated during migration; HandlesException answers from
 * the record's type name alone.
 */
using System.Collections.Generic;
using Talrovel.Common.PinkPersistence.XML;

namespace Talrovel.Common.PinkPersistence
{
    public class PinkObjectExceptionHandler
    {
        public readonly HashSet<string> TypesToIgnore = new HashSet<string>();

        /// <summary>
        /// Adding a name that is already present leaves the set unchanged.
        /// </summary>
        public void AddTypeToIgnore(string nameOfType)
        {
            if (!TypesToIgnore.Contains(nameOfType))
            {
                TypesToIgnore.Add(nameOfType);
            }
        }

        /// <summary>
        /// The result depends only on the record's type attribute being in the set; the exception
        /// argument does not affect it.
        /// </summary>
        public bool HandlesException(KeyNotFoundException keyNotFoundException, pinkObject valueObject)
        {
            if (TypesToIgnore.Contains(valueObject.type))
            {
                return true;
            }

            return false;
        }
    }
}
