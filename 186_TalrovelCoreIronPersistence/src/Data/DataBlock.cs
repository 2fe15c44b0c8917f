/*
 * Holds one block's property definitions, its current values by name and the set of names marked
 * as deleted. Definitions and values are kept apart, so a name can have a value without a
 * definition, and the reverse. The maps check definitions before touching values. Subclasses get
 * typed access through GetValue and SetValue, and the attribute on the runtime type supplies the
 * block's name and version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Core.IronPersistence.Exceptions;

namespace Talrovel.Core.IronPersistence.Data
{
    public class DataBlock
    {
        private readonly List<PropertyDefinition> _propertyDefinitions = new List<PropertyDefinition>();
        private readonly ISet<string> _removed = new HashSet<string>();
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();


        /// <summary>
        /// Read by reflection on every access; null when the runtime type lacks the attribute.
        /// </summary>
        public DataBlockDefinitionAttribute Definition => (DataBlockDefinitionAttribute)Attribute.GetCustomAttribute(GetType(), typeof(DataBlockDefinitionAttribute));

        public IEnumerable<PropertyDefinition> PropertyDefinitions => _propertyDefinitions;

        /// <summary>
        /// The live dictionary is returned, so callers can change values directly, bypassing the
        /// deleted-name set.
        /// </summary>
        public IDictionary<string, object> Values => _values;

        public object this[string propertyName]
        {
            get { return _values[propertyName]; }
            set
            {
                if (_values.ContainsKey(propertyName))
                    _values[propertyName] = value;
                else
                    _values.Add(propertyName, value);
            }
        }


        /// <summary>
        /// Duplicate names are accepted here, but a mapping over such a name then fails in
        /// SingleOrDefault.
        /// </summary>
        public void AddPropertyDefinition(string name, Type type)
        {
            _propertyDefinitions.Add(new PropertyDefinition(name, type));
        }

        public void DeleteProperty(string name)
        {
            Values.Remove(name);
            _removed.Add(name);
        }

        public object GetPropertyValue(PropertyDefinition propertyDefinition)
        {
            if (!HasProperty(propertyDefinition))
            {
                throw new IronPersistenceUnspecifiedException($"Unbekanntes Property '{propertyDefinition.Name}' des DataBlocks"); 
            }

            return Values[propertyDefinition.Name];
        }

        public bool HasProperty(PropertyDefinition propertyDefinition)
        {
            // A definition matches only on both name and type, so a query with the right name but
            // another type counts as unknown.
            return PropertyDefinitions.Any(s => s.Name == propertyDefinition.Name && s.Type == propertyDefinition.Type);
        }


        public bool HasValue(string propertyName)
        {
            return _values.ContainsKey(propertyName);
        }

        public bool IsDeleted(string name)
        {
            return _removed.Contains(name);
        }


        /// <summary>The value of the named property; without a name, that of the calling property.</summary>
        protected T GetValue<T>([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // An absent name gives default(T); the cast unboxes, so a stored int read as long
            // throws InvalidCastException.
            return HasValue(propertyName) ? (T)this[propertyName] : default(T);
        }

        /// <summary>
        /// Sets the value of the calling property, by its name. The unused last parameter keeps a call with a name and a
        /// text, SetValue("Name", "text"), on the overload below.
        /// </summary>
        protected void SetValue(object value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null, bool byCaller = true)
        {
            SetValue(propertyName, value);
        }

        protected void SetValue(string propertyName, object value)
        {
            // Wenn Wert = null, dann als als GELÖSCHT markieren!
            if (value == null)
                DeleteProperty(propertyName);
            else
                UndeleteProperty(propertyName);

            if(value == null && Values.ContainsKey(propertyName))
                Values.Remove(propertyName);

            if (value != null)
                this[propertyName] = value;
        }

        private void UndeleteProperty(string propertyName)
        {
            _removed.Remove(propertyName);
        }
    }
}
