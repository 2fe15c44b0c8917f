/*
 * Turns a data block of one type into a new block of another type, property by property. The
 * constructor registers both types with the data block registry. AddPropertyMigration supplies
 * per-property getters that compute a target value from the source block, and it returns the
 * migration so calls can be chained.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.IronPersistence.Migration
{
    public class DataBlockMigration<TSource, TTarget> : IDataBlockMigration
        where TSource : DataBlock
        where TTarget : DataBlock, new()
    {
        private readonly Dictionary<string, Func<TSource, object>> _getter = new Dictionary<string, Func<TSource, object>>();

        public Type SourceType => typeof(TSource);
        public Type TargetType => typeof(TTarget);

        public DataBlockMigration()
        {
            DataBlockRegistry.RegisterDataBlock(typeof(TSource));
            DataBlockRegistry.RegisterDataBlock(typeof(TTarget));
        }

        public DataBlock Migrate(DataBlock source)
        {
            var target = new TTarget();
            foreach (PropertyDefinition propertyDefinition in target.PropertyDefinitions)
            {
                var propertyName = propertyDefinition.Name;
                // For each target property a registered getter wins, then a same-named value
                // present on the source is copied; otherwise the property keeps the value a new
                // TTarget starts with.
                if (_getter.ContainsKey(propertyName))
                {
                    target[propertyName] = _getter[propertyName]((TSource)source);
                }
                else if (source.HasValue(propertyName))
                {
                    target[propertyName] = source.GetPropertyValue(propertyDefinition);
                }
            }

            return target;
        }

        public DataBlockMigration<TSource, TTarget> AddPropertyMigration(string propertyName, Func<TSource, object> getSourceValue)
        {
            // Dictionary.Add throws when a property name already has a getter.
            _getter.Add(propertyName, getSourceValue);
            return this;
        }
    }
}
