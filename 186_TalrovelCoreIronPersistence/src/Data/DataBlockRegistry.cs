/*
 * Static, process-wide table from a block definition to the block type carrying it, compared by
 * name and version rather than by attribute identity.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.IronPersistence.Data
{
    /// <summary>
    /// Verwaltet DataBlock-Typen und verknüpft diese mit ihrer Definition
    /// </summary>
    public static class DataBlockRegistry
    {
        private static readonly Dictionary<DataBlockDefinitionAttribute, Type> _items = new Dictionary<DataBlockDefinitionAttribute, Type>(new DataBlockDefinitionComparer());

        public static IReadOnlyDictionary<DataBlockDefinitionAttribute, Type> Items => _items;

        public static DataBlockDefinitionAttribute GetDataBlockDefinition(DataBlock dataBlock)
        {
            return GetDataBlockDefinition(dataBlock.GetType());
        }

        public static DataBlockDefinitionAttribute GetDataBlockDefinition(Type dataBlockType)
        {
            // Single throws InvalidOperationException when the type was never registered.
            return Items.Single(i => i.Value == dataBlockType).Key;
        }

        public static Type GetDataBlockType(int majorVersion, int minorVersion, string name)
        {
            // Builds a new attribute only to use as the lookup key; an unknown name and version
            // throws KeyNotFoundException.
            return Items[new DataBlockDefinitionAttribute(majorVersion, minorVersion, name)];
        }

        internal static void RegisterDataBlock(Type dataBlockType)
        {
            // Registering the same type again is ignored; a type without the attribute makes Add
            // throw ArgumentNullException, and another type with an equal definition makes it
            // throw ArgumentException.
            if (!_items.ContainsValue(dataBlockType))
            {
                var definition = (DataBlockDefinitionAttribute)Attribute.GetCustomAttribute(dataBlockType, typeof(DataBlockDefinitionAttribute));
                _items.Add(definition, dataBlockType);
            }
        }
    }
}
