/*
 * Copies property values between a source object of one type and a data block of another, in both
 * directions, using a list of registered property mappings. Mappings are added first through the
 * chained CreatePropertyMapping calls. SetDataBlockFromSource and SetSourcePropertiesFromDataBlock
 * then walk that same list and look up each name among the block's property definitions. Each
 * value moves through a custom getter or setter, or by reflection plus the supplied type
 * converters. A missing definition, property or setter stops the copy with an
 * IronPersistenceUnspecifiedException, and properties already handled earlier in the walk stay
 * copied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Exceptions;

namespace Talrovel.Core.IronPersistence.Mapper
{
    public class DataBlockMap<TSourceType, TDataBlockType> : IDataBlockMap where TDataBlockType : DataBlock, new()
    {

        /// <summary>
        /// Keys are data block property names; a value is the source property name, or null when
        /// both names are the same, which the copy loops resolve with Value ?? Key.
        /// </summary>
        private readonly Dictionary<string, string> _sourceProperties = new Dictionary<string, string>();
        /// <summary>
        /// Optional custom readers and writers keyed by data block property name; a key present
        /// here replaces reflection for that one direction only.
        /// </summary>
        private readonly Dictionary<string, Func<TSourceType, object>> _getSourcePropertyFunctions = new Dictionary<string, Func<TSourceType, object>>();
        private readonly Dictionary<string, Action<TSourceType, object>> _setSourcePropertyActions = new Dictionary<string, Action<TSourceType, object>>();


        public DataBlockMap()
        {
            SourceType = typeof(TSourceType);
            DataBlockType = typeof(TDataBlockType);
        }


        public Type DataBlockType { get; }
        public Type SourceType { get; }


        /// <summary>
        /// Maps a block property to a differently named source property; nothing is checked until a
        /// copy runs, and a repeated block name makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public DataBlockMap<TSourceType, TDataBlockType> CreatePropertyMapping(string dataBlockPropertyName, string objectPropertyName)
        {
            _sourceProperties.Add(dataBlockPropertyName, objectPropertyName);
            return this;
        }

        public DataBlockMap<TSourceType, TDataBlockType> CreatePropertyMapping(string propertyname, Func<TSourceType, object> getSourcePropertyFunction = null,
            Action<TSourceType, object> setSourcePropertyAction = null)
        {
            // Adding the name first means a repeated name throws ArgumentException before any
            // delegate is stored.
            _sourceProperties.Add(propertyname, null);

            if (getSourcePropertyFunction != null)
                _getSourcePropertyFunctions.Add(propertyname, getSourcePropertyFunction);

            // Without a custom setter, the source type must expose a property of this name with a
            // setter, so a missing one fails here at registration; the getter side is not checked
            // until a copy runs.
            if (setSourcePropertyAction != null)
                _setSourcePropertyActions.Add(propertyname, setSourcePropertyAction);
            else
            {
                var propertyInfo = SourceType.GetProperty(propertyname);
                if (propertyInfo == null)
                    throw new IronPersistenceUnspecifiedException($"Die Eigenschaft '{propertyname}' des Typs '{SourceType.Name}' existiert nicht.");

                if (propertyInfo.SetMethod == null)
                    throw new IronPersistenceUnspecifiedException($"Die Eigenschaft '{propertyname}' des Typs '{SourceType.Name}' hat keinen Setter.");
            }

            return this;
        }


        public void SetDataBlockFromSource(DataBlock dataBlock, object source, ITypeConverters typeConverters)
        {
            // Untyped entry point for callers holding only IDataBlockMap; the cast throws
            // InvalidCastException for a source of another type.
            MapSourceToDataBlock((TSourceType)source, dataBlock as TDataBlockType, typeConverters);
        }

        public void SetSourcePropertiesFromDataBlock(object source, DataBlock dataBlock, ITypeConverters typeConverters)
        {
            // Both casts throw InvalidCastException when the source or block is not of this map's
            // types.
            SetSourcePropertiesFromDataBlock((TSourceType)source, (TDataBlockType)dataBlock, typeConverters);
        }


        /// <summary>
        /// For each mapping, finds the definition by block name, reads the value and stores it
        /// under that name, so every mapped name ends up in the block's values even when the value
        /// read is null.
        /// </summary>
        private void MapSourceToDataBlock(TSourceType obj, TDataBlockType dataBlock, ITypeConverters typeConverters)
        {
            foreach (var propertyName in _sourceProperties)
            {
                object value;

                var objPropertyName = propertyName.Value ?? propertyName.Key;
                
                //PropertyDefinition.Name == Key
                var propertyDefinition = dataBlock.PropertyDefinitions.SingleOrDefault(d => d.Name == propertyName.Key);
                // SingleOrDefault also throws InvalidOperationException if the block holds two
                // definitions with this name.
                if (propertyDefinition == null)
                    throw new IronPersistenceUnspecifiedException($"Der DataBlock '{dataBlock.Definition.Name}' enthält keine Eigenschaft mit dem Namen '{objPropertyName}'.");

                // A custom getter's result is stored as it is, without passing through the type
                // converters.
                if (_getSourcePropertyFunctions.ContainsKey(propertyName.Key))
                    value = _getSourcePropertyFunctions[propertyName.Key](obj);
                else
                {
                    var property = obj.GetType().GetProperty(objPropertyName);
                    if (property == null)
                        throw new IronPersistenceUnspecifiedException($"Kein Mapping für die Eigenschaft '{objPropertyName}' des Typs '{typeof(TSourceType).Name}' gefunden.");

                    // The reflected value is converted to the definition's declared type; for
                    // example, an int 5 read for a definition typed long becomes 5L through the
                    // converters' ChangeType fallback when no converter is registered.
                    value = typeConverters.Convert(property.GetValue(obj), propertyDefinition.Type);
                }

                dataBlock[propertyName.Key] = value;
            }
        }

        /// <summary>
        /// Loads the source object back from the block; the definition check runs before HasValue,
        /// so a missing definition throws even for a name that has no value.
        /// </summary>
        private void SetSourcePropertiesFromDataBlock(TSourceType obj, TDataBlockType dataBlock, ITypeConverters typeConverters)
        {
            foreach (var propertyName in _sourceProperties)
            {
                var objPropertyName = propertyName.Value ?? propertyName.Key;

                var propertyDefinition = dataBlock.PropertyDefinitions.SingleOrDefault(db => db.Name == propertyName.Key);
                if(propertyDefinition == null)
                    throw new IronPersistenceUnspecifiedException($"Die Eigenschaft mit dem Namen '{propertyName.Key}' existiert nicht in dem DataBlock '{typeof(TDataBlockType).Name}'.");

                // A mapped name with no value in the block is skipped, leaving the source property
                // as it was.
                if (dataBlock.HasValue(propertyName.Key))
                {
                    // A custom setter receives the stored value without conversion.
                    if (_setSourcePropertyActions.ContainsKey(propertyName.Key))
                        _setSourcePropertyActions[propertyName.Key](obj, dataBlock.Values[objPropertyName]);
                    else
                    {
                        var property = obj.GetType().GetProperty(objPropertyName);
                        if (property != null)
                        {
                            if (property.SetMethod == null)
                                throw new IronPersistenceUnspecifiedException($"Die Eigenschaft '{property.Name}' des Typs '{obj.GetType().Name}' hat keinen Setter.");

                            // Converts to the property's own type, so a long stored in the block
                            // can be written back to an int property.
                            object value = typeConverters.Convert(dataBlock[propertyName.Key], property.PropertyType);
                            property.SetValue(obj, value, null);
                        }
                        else
                            throw new IronPersistenceUnspecifiedException($"Die Eigenschaft '{objPropertyName}' des Typs '{dataBlock.GetType().Name}' konnte nicht im Typ '{obj.GetType().Name}' gefunden werden. Legen Sie ein CustomMapping an.");
                    }
                }
            }
        }
    }
}
