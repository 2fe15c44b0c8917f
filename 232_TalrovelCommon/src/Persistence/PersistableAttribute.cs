/*
 * Marks a class or struct with a map name; several may be applied, and derived types inherit them.
 */
using System;

namespace Talrovel.Common.Persistence
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true, Inherited = true)]
    public class PersistableAttribute : Attribute
    {
        public string MapName { get; }

        public PersistableAttribute(string mapName)
        {
            MapName = mapName;
        }
    }
}
