/*
 * Reads any object graph for the report engine: the object (or each item, for a collection) is a
 * row of the table named after its type; value properties become columns, collection properties
 * child tables joined by a relation, and with FlattenStructure the value properties of nested
 * objects become columns "Property.SubProperty". Nesting stops at MaximumRecursionDepth.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using evrilix.Reporting;
using evrilix.Reporting.DataProviders;

namespace Talrovel.Printing.ListAndLabel.Converter.ObjectDataProvider
{
    /// <summary>
    /// Builds its tables and relations once, on the first read of Tables or Relations, and keeps
    /// them. FlattenStructure and MaximumRecursionDepth therefore must be set before that first
    /// read, and items added to a source collection later are not seen. Only the root table carries
    /// rows; every other table is listed empty, and its rows are reached through GetChildTable from
    /// a parent row.
    /// </summary>
    public class TalrovelObjectDataProvider : IDataProvider
    {
        private readonly object _source;
        /// <summary>
        /// Null until Build runs; Build uses it as the sign that everything is already built.
        /// </summary>
        private List<ITable> _tables;
        private List<ITableRelation> _relations;
        /// <summary>
        /// Keyed by table name; each name maps to one schema, shared by every row and child table
        /// of that name.
        /// </summary>
        private Dictionary<string, ObjectSchema> _schemas;

        public TalrovelObjectDataProvider(object source)
        {
            _source = source;
        }

        /// <summary>Nested objects become columns of their parent row.</summary>
        public bool FlattenStructure { get; set; }

        /// <summary>How deep nested objects and collections are followed.</summary>
        public int MaximumRecursionDepth { get; set; } = 5;

        public bool SupportsAnyBaseTable => true;

        public ReadOnlyCollection<ITable> Tables
        {
            get { Build(); return _tables.AsReadOnly(); }
        }

        public ReadOnlyCollection<ITableRelation> Relations
        {
            get { Build(); return _relations.AsReadOnly(); }
        }

        /// <summary>
        /// Single throws when no relation, or more than one, has this name.
        /// </summary>
        public ITableRelation GetRelation(string relationName)
        {
            return Relations.Single(r => r.RelationName == relationName);
        }

        public ITable GetTable(string tableName)
        {
            return Tables.Single(t => t.TableName == tableName);
        }

        private void Build()
        {
            if (_tables != null)
            {
                return;
            }
            _tables = new List<ITable>();
            _relations = new List<ITableRelation>();
            _schemas = new Dictionary<string, ObjectSchema>();
            // The type name is used as is, so a List<Pipe> source gives a root table named
            // "List`1" whose rows are Pipe objects.
            var rootName = _source.GetType().Name;
            // A string is an IEnumerable of char but counts here as a single object.
            var isCollection = _source is IEnumerable && !(_source is string);
            var rootType = isCollection ? GetElementType(_source.GetType()) : _source.GetType();
            AddSchema(rootName, rootType, 0);
            var items = isCollection ? ((IEnumerable)_source).Cast<object>() : new[] { _source };
            _tables.Insert(0, new ObjectItemsTable(this, rootName, items));
            // Each schema found below the root gets a table with no rows; the report engine gets
            // its real rows per parent row through the relations.
            foreach (var schema in _schemas.Values.Where(s => s.Name != rootName))
            {
                _tables.Add(new ObjectItemsTable(this, schema.Name, Enumerable.Empty<object>()));
            }
        }

        private void AddSchema(string tableName, Type type, int depth)
        {
            var schema = new ObjectSchema(tableName);
            // The schema is registered before its columns are walked. A collection property
            // further down that leads to the same table name then finds it in _schemas and is not
            // walked again, which keeps self-referencing types from recursing without end.
            _schemas[tableName] = schema;
            AddColumns(schema, type, string.Empty, new PropertyInfo[0], depth);
        }

        /// <summary>
        /// The prefix is the dotted name of flattened objects, and the path is the property chain
        /// from the row item to the current type. For example, with FlattenStructure, a property
        /// Address holding a string Street gives the column "Address.Street", read through
        /// [Address, Street].
        /// </summary>
        private void AddColumns(ObjectSchema schema, Type type, string prefix, PropertyInfo[] path, int depth)
        {
            if (IsValue(type))
            {
                // A collection of plain values: the value itself is the only column.
                schema.Columns.Add(new ObjectColumnDefinition(prefix.Length == 0 ? type.Name : prefix.TrimEnd('.'), type, path));
                return;
            }
            // Indexers are left out, since reading them needs index arguments.
            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                var propertyPath = path.Concat(new[] { property }).ToArray();
                var propertyType = property.PropertyType;
                if (typeof(Delegate).IsAssignableFrom(propertyType) || typeof(MemberInfo).IsAssignableFrom(propertyType))
                {
                    // Callbacks and reflection objects are no report data.
                    continue;
                }
                // Value columns are taken before the depth test, so they appear at any depth;
                // MaximumRecursionDepth only stops collections and nested objects. The root is
                // depth 0 and each collection or flattened level adds one, so with the default of
                // 5 nothing more is followed at depth 5.
                if (IsValue(propertyType))
                {
                    schema.Columns.Add(new ObjectColumnDefinition(prefix + property.Name, propertyType, propertyPath));
                }
                else if (depth >= MaximumRecursionDepth)
                {
                    continue;
                }
                else if (typeof(IEnumerable).IsAssignableFrom(propertyType))
                {
                    // Child names drop the prefix's dots and leave out the parent table: prefix
                    // "Address." and property "Phones" give "AddressPhones". The same property
                    // name under different parents shares one schema, whose columns come from the
                    // element type seen first.
                    var childName = prefix.Replace(".", string.Empty) + property.Name;
                    if (!_schemas.ContainsKey(childName))
                    {
                        AddSchema(childName, GetElementType(propertyType), depth + 1);
                    }
                    // The name joins parent and child with "2", for example "Pipe2Fittings". A
                    // relation is added for every parent with the property, even when the child
                    // schema already exists.
                    var relation = new ObjectRelation(schema.Name + "2" + childName, schema.Name, childName);
                    _relations.Add(relation);
                    schema.Children.Add(Tuple.Create(relation, propertyPath));
                }
                else if (FlattenStructure)
                {
                    // Without FlattenStructure, nested objects that are not collections add
                    // nothing to the table.
                    AddColumns(schema, propertyType, prefix + property.Name + ".", propertyPath, depth + 1);
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a name that Build did not register.
        /// </summary>
        internal ObjectSchema GetSchema(string tableName)
        {
            return _schemas[tableName];
        }

        private static bool IsValue(Type type)
        {
            // Nullable types count by their underlying type, so int? is a value column just like
            // int.
            type = Nullable.GetUnderlyingType(type) ?? type;
            // An Image counts as a value, so it becomes a single column, which GetFieldType maps
            // to Drawing.
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                   || type == typeof(Guid) || type == typeof(TimeSpan) || typeof(System.Drawing.Image).IsAssignableFrom(type);
        }

        private static Type GetElementType(Type collectionType)
        {
            if (collectionType.IsArray)
            {
                return collectionType.GetElementType();
            }
            // The type itself is added because GetInterfaces on an interface such as
            // IEnumerable<Pipe> does not return that interface. A plain non-generic IEnumerable
            // gives object, whose table then has no columns.
            var enumerable = collectionType.GetInterfaces().Concat(new[] { collectionType })
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable?.GetGenericArguments()[0] ?? typeof(object);
        }

        /// <summary>
        /// Types not listed, such as string, enums, char, uint or Guid, become Text. So a uint
        /// column is Text, while an int? column is Numeric_Integer.
        /// </summary>
        internal static LlFieldType GetFieldType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(bool)) return LlFieldType.Boolean;
            if (type == typeof(DateTime)) return LlFieldType.Date;
            if (type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte)) return LlFieldType.Numeric_Integer;
            if (type == typeof(double) || type == typeof(float) || type == typeof(decimal)) return LlFieldType.Numeric;
            if (typeof(System.Drawing.Image).IsAssignableFrom(type)) return LlFieldType.Drawing;
            return LlFieldType.Text;
        }
    }

    internal class ObjectSchema
    {
        public ObjectSchema(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public List<ObjectColumnDefinition> Columns { get; } = new List<ObjectColumnDefinition>();

        public List<Tuple<ObjectRelation, PropertyInfo[]>> Children { get; } = new List<Tuple<ObjectRelation, PropertyInfo[]>>();

        /// <summary>Follows the property path; a null on the way gives null.</summary>
        public static object Read(object item, PropertyInfo[] path)
        {
            // An empty path returns the item itself, which is how the single column of a
            // plain-value collection reads its value.
            foreach (var property in path)
            {
                if (item == null)
                {
                    return null;
                }
                item = property.GetValue(item);
            }
            return item;
        }
    }

    internal class ObjectColumnDefinition
    {
        public ObjectColumnDefinition(string name, Type type, PropertyInfo[] path)
        {
            Name = name;
            Type = type;
            Path = path;
        }

        public string Name { get; }

        public Type Type { get; }

        public PropertyInfo[] Path { get; }
    }

    internal class ObjectItemsTable : ITable
    {
        private readonly TalrovelObjectDataProvider _provider;
        private readonly object[] _items;

        public ObjectItemsTable(TalrovelObjectDataProvider provider, string tableName, IEnumerable<object> items)
        {
            _provider = provider;
            TableName = tableName;
            // The items are copied once here, so Count and Rows stay consistent even if the source
            // changes afterwards.
            _items = items.ToArray();
        }

        public bool SupportsCount => true;

        public bool SupportsSorting => false;

        public bool SupportsAdvancedSorting => false;

        public bool SupportsFiltering => false;

        public int Count => _items.Length;

        public string TableName { get; }

        /// <summary>
        /// Each enumeration creates new row objects; a row holds only its item and reads column
        /// values when asked.
        /// </summary>
        public IEnumerable<ITableRow> Rows => _items.Select(i => new ObjectItemsRow(_provider, TableName, i));

        public ReadOnlyCollection<string> SortDescriptions => new List<string>().AsReadOnly();

        /// <summary>
        /// The schema row has no item, so its columns carry names and types with null content.
        /// </summary>
        public ITableRow SchemaRow => new ObjectItemsRow(_provider, TableName, null);

        public void ApplyFilter(string filter)
        {
            throw new NotSupportedException();
        }

        public void ApplySort(string sortDescription)
        {
            throw new NotSupportedException();
        }
    }

    internal class ObjectItemsRow : ITableRow
    {
        private readonly TalrovelObjectDataProvider _provider;
        private readonly object _item;

        public ObjectItemsRow(TalrovelObjectDataProvider provider, string tableName, object item)
        {
            _provider = provider;
            TableName = tableName;
            _item = item;
        }

        public bool SupportsGetParentRow => false;

        public string TableName { get; }

        /// <summary>
        /// Each access rebuilds the list and reads every value again by reflection, with no cache.
        /// </summary>
        public ReadOnlyCollection<ITableColumn> Columns =>
            _provider.GetSchema(TableName).Columns
                .Select(c => (ITableColumn)new ObjectItemsColumn(c.Name, c.Type, _item == null ? null : ObjectSchema.Read(_item, c.Path)))
                .ToList().AsReadOnly();

        public ITable GetChildTable(ITableRelation relation)
        {
            // Null when the relation does not belong to this row's table.
            var child = _provider.GetSchema(TableName).Children.FirstOrDefault(c => c.Item1.RelationName == relation.RelationName);
            if (child == null)
            {
                return null;
            }
            // A row without a collection (or the schema row) has no child table.
            var items = _item == null ? null : ObjectSchema.Read(_item, child.Item2) as IEnumerable;
            // The child table is named after the relation's child table and holds this item's
            // collection as read at the moment of the call.
            return items == null ? null : new ObjectItemsTable(_provider, relation.ChildTableName, items.Cast<object>());
        }

        public ITableRow GetParentRow(ITableRelation relation)
        {
            throw new NotSupportedException();
        }
    }

    internal class ObjectItemsColumn : ITableColumn
    {
        public ObjectItemsColumn(string columnName, Type dataType, object content)
        {
            ColumnName = columnName;
            DataType = dataType;
            Content = content;
        }

        public string ColumnName { get; }

        public Type DataType { get; }

        public object Content { get; }

        public LlFieldType FieldType => TalrovelObjectDataProvider.GetFieldType(DataType);
    }

    internal class ObjectRelation : ITableRelation
    {
        public ObjectRelation(string relationName, string parentTableName, string childTableName)
        {
            RelationName = relationName;
            ParentTableName = parentTableName;
            ChildTableName = childTableName;
        }

        public string RelationName { get; }

        /// <summary>
        /// There are no key columns: a child table is found by reading the collection from the
        /// parent item, not by matching values.
        /// </summary>
        public string ParentColumnName => null;

        public string ChildColumnName => null;

        public string ParentTableName { get; }

        public string ChildTableName { get; }
    }
}
