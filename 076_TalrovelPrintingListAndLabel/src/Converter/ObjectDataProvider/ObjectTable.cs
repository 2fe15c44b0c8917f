/*
 * Exposes an in-memory collection of objects of type T as a report table. It enumerates rows,
 * reports schema, sorts through binding lists or by recording a sort string, and narrows its
 * source for drill-down by walking a navigation path from the provider's root collection. Filters
 * and aggregate expressions arrive piece by piece through TranslateFilterSyntax, which turns each
 * part into a LINQ expression tree, stores it in the provider's shared Expressions dictionary and
 * returns its key, so later calls combine earlier parts by key. ApplyAdvancedFilter compiles a
 * finished tree into a predicate cached in the provider's FilterPredicates, which Rows applies
 * during enumeration. Lambda parameters and nullable sub-expressions are shared per table name
 * through provider dictionaries, and ExecuteNativeAggregateFunction evaluates the same stored
 * expressions to compute sums, averages, extremes, counts, deviations and variances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using evrilix.Reporting;
using evrilix.Reporting.DataProviders;

namespace Talrovel.Printing.ListAndLabel.Converter.ObjectDataProvider
{
    /// <summary>
    /// T is the row type used for schema lookups, lambda parameters and compiled predicates, while
    /// Source, ParentTable, ParentEnumerable and SourcePropertyName come from the base class and
    /// hold the untyped rows and the drill-down chain.
    /// </summary>
    internal class ObjectTable<T> : ObjectTable, ITable, ICanHandleUsedIdentifiers, IAdvancedFilteringWithTemporaryFilterSupport, IAdvancedFiltering, ISupportNativeAggregateFunctions
    {
        #region public properties

        /// <summary>
        /// Gets the list of property names that the engine reports it needs in this table
        /// </summary>
        internal ReadOnlyCollection<string> UsedIdentifiers { get; private set; }

        /// <summary>
        /// Gets the <see cref="TalrovelObjectDataProvider" /> this is table belongs to.
        /// </summary>
        internal TalrovelObjectDataProvider Provider { get; private set; }

        /// <summary>
        /// Gets or sets internal unique identifer in the table chain separated by "."
        /// </summary>
        internal string NavigationId { get; set; }

        /// <summary>
        /// Gets a value indicating if this object data provider supports row count on the fly.
        /// </summary>
        /// <value>
        /// True of the underlying object is an ICollection, false otherwise.
        /// </value>
        public bool SupportsCount { get; private set; }

        /// <summary>
        /// Gets the number of rows in the table.
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// Gets the name of the object data table.
        /// </summary>
        public string TableName { get; private set; }

        /// <summary>
        /// Gets a row that contains schema information about the table.
        /// </summary>
        /// <value>
        /// The a <see cref="ITableRow" /> representing schema.
        /// </value>
        public ITableRow SchemaRow { get; private set; }

        /// <summary>
        /// When the provider sorts with LINQ, ApplySort stores the raw sort string here instead of
        /// sorting; its format is the one listed in SortDescriptions, such as "Name [+]".
        /// </summary>
        internal string SortDescription { get; set; }

        /// <summary>
        /// Always true when the provider sorts with LINQ; otherwise sorting depends on the source
        /// being an IBindingList that reports SupportsSorting.
        /// </summary>
        public bool SupportsSorting
        {
            get
            {
                if (Provider.UseLinqForSorting)
                    return true;

                IBindingList list = Source as IBindingList;
                return list != null && list.SupportsSorting;
            }
        }

        /// <summary>
        /// Multi-column sorting is true for LINQ sorting, otherwise only for an IBindingListView
        /// source that supports advanced sorting, which ApplyAdvancedSort requires.
        /// </summary>
        public bool SupportsAdvancedSorting
        {
            get
            {
                if (Provider.UseLinqForSorting)
                    return true;

                IBindingListView list = Source as IBindingListView;
                return list != null && list.SupportsAdvancedSorting;
            }
        }

        /// <summary>
        /// Simple filtering through ApplyFilter is offered only while the provider has no object
        /// set for structure parsing.
        /// </summary>
        public bool SupportsFiltering
        {
            get { return Provider.ObjectForStructureParsing == null; }
        }

        /// <summary>
        /// Advanced filtering needs a typed IEnumerable&lt;T&gt; source, because predicates and
        /// aggregates are compiled against T and applied through AsQueryable; when this is false,
        /// TranslateFilterSyntax returns null for every part.
        /// </summary>
        public bool SupportsAdvancedFiltering
        {
            get { return Source is IEnumerable<T> && (Source as IEnumerable<T>).AsQueryable() != null; }
        }

        /// <summary>
        /// True only when the provider enables ADO sorting and the rows are DataRowView, which
        /// makes SortDescriptions and ApplySort skip the LINQ path and use the binding-list path
        /// instead.
        /// </summary>
        private bool NeedsAdoSorting
        {
            get { return Provider.SupportAdoSorting && typeof(T) == typeof(DataRowView); }
        }

        /// <summary>
        /// Lists every sortable column twice, once with " [+]" for ascending and once with " [-]"
        /// for descending, the same suffixes GetSortParameters strips again.
        /// </summary>
        public ReadOnlyCollection<string> SortDescriptions
        {
            get
            {
                List<string> sortDescriptions = new List<string>();
                PropertyDescriptorCollection properties;

                // On the LINQ path only value types and strings qualify; property descriptors come
                // from the provider cache for T.
                if (Provider.UseLinqForSorting && !NeedsAdoSorting)
                {
                    properties = ObjectDataProviderCache.GetPropertyDescriptorCollection(typeof(T));
                    foreach (PropertyDescriptor property in properties)
                    {
                        Type propertyType = property.PropertyType;
                        if (propertyType.IsValueType || typeof(string).IsAssignableFrom(propertyType))
                        {
                            sortDescriptions.Add(property.Name + " [+]");
                            sortDescriptions.Add(property.Name + " [-]");
                        }
                    }
                    return sortDescriptions.AsReadOnly();
                }

                // Outside the LINQ path a binding list is required; a typed list supplies its own
                // property descriptors, otherwise those of T are used, and only properties the
                // provider classifies as plain values are listed.
                if (!(Source is IBindingList))
                    throw new NotImplementedException();

                ITypedList typedList = Source as ITypedList;
                properties = typedList != null ? typedList.GetItemProperties(null) : ObjectDataProviderCache.GetPropertyDescriptorCollection(typeof(T));
                foreach (PropertyDescriptor property in properties)
                {
                    if (TalrovelObjectDataProvider.GetPropertyTypeFromType(property.PropertyType) == PropertyType.Value)
                    {
                        sortDescriptions.Add(property.Name + " [+]");
                        sortDescriptions.Add(property.Name + " [-]");
                    }
                }
                return sortDescriptions.AsReadOnly();
            }
        }

        /// <summary>
        /// Rows are produced lazily; the using block makes the cleanup object's Dispose run when
        /// enumeration finishes or the consumer stops early, and the object receives the flag set
        /// through SetFilterIsTemporary.
        /// </summary>
        public IEnumerable<ITableRow> Rows
        {
            get
            {
                using (new CleanUpAfterIterator<T>(Provider, this, _filterIsTemporary))
                {
                    // A null source, as set by ApplyFilter when a drill-down reaches a null master
                    // property, yields no rows.
                    if (Source == null)
                        yield break;

                    // Entity collections and references are loaded on demand through reflection:
                    // if an IsLoaded property exists and reads false, the parameterless Load
                    // method is invoked before enumerating.
                    if (_sourceIsEntityCollection)
                    {
                        Type sourceType = Source.GetType();
                        PropertyInfo loadedProperty = sourceType.GetProperty("IsLoaded");
                        if (loadedProperty != null && !(bool)loadedProperty.GetValue(Source, null))
                            sourceType.GetMethod("Load", new Type[0]).Invoke(Source, null);
                    }

                    IEnumerable rows = Source;
                    // An advanced filter is applied only if its compiled predicate is in the
                    // provider cache. A Func<T, bool> filters item by item; a parameterless
                    // Func<bool> comes from a filter that references no column, so it either keeps
                    // every row or, when false, yields none.
                    if (AdvancedFilter != null && Provider.FilterPredicates.ContainsKey(AdvancedFilter))
                    {
                        if (Provider.FilterPredicates[AdvancedFilter] is Func<T, bool>)
                        {
                            rows = (Source as IEnumerable<T>).AsQueryable().Where(Provider.FilterPredicates[AdvancedFilter] as Func<T, bool>);
                        }
                        else
                        {
                            Func<bool> predicate = Provider.FilterPredicates[AdvancedFilter] as Func<bool>;
                            if (predicate != null && !predicate())
                                yield break;
                        }
                    }

                    // Row numbers start at 1 and are appended to this table's NavigationId, so the
                    // third row of table "1.2" gets the ID "1.2.3"; ApplyFilter parses such dotted
                    // IDs back to locate the master row.
                    int rowNumber = 0;
                    foreach (object item in rows)
                    {
                        rowNumber++;
                        yield return new ObjectTableRow<T>(item, Source as ITypedList, this, string.Format("{0}.{1}", NavigationId, rowNumber));
                    }
                }
            }
        }

        /// <summary>
        /// Key of the active filter in the provider's FilterPredicates; ApplyAdvancedFilter sets it
        /// and appends "_" plus the relation key when a cross-provider relation is active.
        /// </summary>
        internal string AdvancedFilter { get; set; }

        #endregion public properties

        #region private properties

        /// <summary>
        /// Set by the constructor when the source's runtime type is EntityCollection`1 or
        /// EntityReference`1; it triggers the on-demand Load check in Rows.
        /// </summary>
        private bool _sourceIsEntityCollection;
        /// <summary>
        /// Source as it was before the latest ApplyFilter call; an empty filter restores it.
        /// </summary>
        private IEnumerable _sourceBackup = null;
        /// <summary>
        /// Expression key of the key-field equality built for a cross-provider relation; while set,
        /// ApplyAdvancedFilter ANDs it into every other advanced filter.
        /// </summary>
        private string _crossProviderRelationPredicate = null;
        /// <summary>
        /// Handed to the cleanup object created in Rows; changed only through SetFilterIsTemporary.
        /// </summary>
        private bool _filterIsTemporary = false;

        #endregion private properties

        #region Constructors

        /// <summary>
        /// Stores the context first, because the later steps read Provider and TableName. A
        /// used-identifier list preconfigured on the provider for this table name is applied
        /// immediately. The row count is captured only for ICollection sources; other sources leave
        /// SupportsCount false and Count zero.
        /// </summary>
        public ObjectTable(TalrovelObjectDataProvider provider, ISupplyParentTable parentTable, string tableName, string sourcePropertyName, IEnumerable source, IEnumerable parentEnumerable, string navigationId)
        {
            Source = source;
            TableName = tableName;
            ParentEnumerable = parentEnumerable;
            SourcePropertyName = sourcePropertyName;
            NavigationId = navigationId;
            ParentTable = parentTable;
            Provider = provider;

            // Check if there are any preconfigured used identifer lists for the current table
            ReadOnlyCollection<string> usedIdentifiers = null;
            if (Provider._usedIdentifiersPerTable.TryGetValue(TableName, out usedIdentifiers))
                ((ICanHandleUsedIdentifiers)this).SetUsedIdentifiers(usedIdentifiers);

            if (Source is ICollection)
            {
                SupportsCount = true;
                Count = (source as ICollection).Count;
            }

            // determine schema
            T t;
            // The schema row is built from a sample value of T. That value is default(T), which is
            // null for reference types, unless the source's first generic argument is an enum, in
            // which case the first value returned by Enum.GetValues is used.
            t = default(T);
            if (Source != null)
            {
                var t_ = Source.GetType();
                if (t_.Name == "EntityCollection`1" || t_.Name == "EntityReference`1") // It's an EntityCollection (T:System.Data.Objects.DataClasses.RelatedEnd)
                {
                    _sourceIsEntityCollection = true;
                }
                if (t_.IsGenericType)
                {
                    Type[] arguments = t_.GetGenericArguments();
                    if (arguments.Length > 0 && arguments[0].IsEnum)
                    {
                        t = (T)Enum.GetValues(arguments[0]).GetValue(0);
                    }
                }
            }

            // The schema row gets a null navigation ID, unlike the data rows built in Rows.
            SchemaRow = new ObjectTableRow<T>(
                t,
                Source as ITypedList,
                this,
                null);
        }

        #endregion Constructors

        /// <summary>
        /// Splits a sort entry into property and direction. Both suffixes are four characters long
        /// including the leading space, so "Name [+]" (8 characters) becomes "Name", ascending. An
        /// entry without a suffix is taken whole as ascending. The name is looked up in the typed
        /// list's descriptors or in those of T, and an unknown name yields a null descriptor.
        /// </summary>
        private void GetSortParameters(string sortDescription, out PropertyDescriptor property, out ListSortDirection direction)
        {
            if (sortDescription.EndsWith("[+]"))
            {
                sortDescription = sortDescription.Remove(sortDescription.Length - 4);
                direction = ListSortDirection.Ascending;
            }
            else if (sortDescription.EndsWith("[-]"))
            {
                sortDescription = sortDescription.Remove(sortDescription.Length - 4);
                direction = ListSortDirection.Descending;
            }
            else
            {
                direction = ListSortDirection.Ascending;
            }

            ITypedList typedList = Source as ITypedList;
            PropertyDescriptorCollection properties = typedList != null ? typedList.GetItemProperties(null) : ObjectDataProviderCache.GetPropertyDescriptorCollection(typeof(T));
            property = properties[sortDescription];
        }

        /// <summary>
        /// Entries are separated by tabs, so "Name [+]" followed by a tab and "City [-]" yields two
        /// ListSortDescription objects applied together: name first, then city among equal names.
        /// </summary>
        private void ApplyAdvancedSort(string sortDescription)
        {
            IBindingListView list = Source as IBindingListView;
            if (list == null)
                throw new NotImplementedException();

            if (!list.SupportsAdvancedSorting)
                throw new NotImplementedException("The passed binding list view unexpectedly does not support advanced sorting");

            string[] sortFields = sortDescription.Split('\t');
            // GetUpperBound(0) + 1 equals the number of entries, so every slot is filled by the
            // loop.
            ListSortDescription[] sortDescriptions = new ListSortDescription[sortFields.GetUpperBound(0) + 1];
            int index = 0;
            foreach (string sortField in sortFields)
            {
                PropertyDescriptor property;
                ListSortDirection direction;
                GetSortParameters(sortField, out property, out direction);
                sortDescriptions[index] = new ListSortDescription(property, direction);
                index++;
            }

            list.ApplySort(new ListSortDescriptionCollection(sortDescriptions));
        }

        /// <summary>
        /// Tries three paths in order. With LINQ sorting and no ADO requirement the string is only
        /// recorded. An IBindingListView with advanced sorting receives the full tab-separated
        /// list. Otherwise a plain IBindingList sorts by a single entry. Any other source throws
        /// NotImplementedException.
        /// </summary>
        public void ApplySort(string sortDescription)
        {
            // sorting with after-processing is allowed if we're unable to handle that within our data structure (can we change this now?)
            if (Provider.UseLinqForSorting && !NeedsAdoSorting)
            {
                SortDescription = sortDescription;
                return;
            }

            if ((Source is IBindingListView) && (Source as IBindingListView).SupportsAdvancedSorting)
            {
                ApplyAdvancedSort(sortDescription);
                return;
            }

            IBindingList list = Source as IBindingList;
            if (list == null)
                throw new NotImplementedException();

            if (!list.SupportsSorting)
                throw new NotImplementedException("The passed binding list unexpectedly does not support sorting");

            ListSortDirection direction;
            PropertyDescriptor property;

            GetSortParameters(sortDescription, out property, out direction);
            list.ApplySort(property, direction);
        }

        /// <summary>
        /// Acts only when the provider marks its source as a progress data source and the
        /// collection is an ICollection; other enumerables pass through untouched.
        /// </summary>
        private void WakeUpThatProgressEnumerable(IEnumerable enumerable)
        {
            if (Provider.SourceIsProgressDataSource && enumerable is ICollection)
            {
                // reading the count makes the data source load its data
                int count = (enumerable as ICollection).Count;
            }
        }

        /// <summary>
        /// This method allows the data provider to handle simple filter expressions.
        /// </summary>
        /// <param name="filter">A simple expression in the form "&lt;Property&gt;=&lt;Value&gt;" </param>
        public void ApplyFilter(string filter)
        {
            // An empty filter undoes the last drill-down by restoring the saved source and
            // recomputing Count; if nothing was saved, the table stays as it is.
            if (string.IsNullOrEmpty(filter))
            {
                if (_sourceBackup != null)
                {
                    Source = _sourceBackup;
                    SupportsCount = Source is ICollection;
                    Count = SupportsCount ? (Source as ICollection).Count : 0;
                }
                return;
            }
            // The filter has the form "<key>=<navigation ID>", for example "OrderID=1.3.2". Part 0
            // names the key field, and the dotted part after '=' locates the master row, one
            // number per level.
            _sourceBackup = Source;
            var splitFiter = filter.Split('=');
            var navigationArray = splitFiter[1].Split('.');

            // A multi-level ID describes a drill-down path and needs a parent enumerable; a
            // single-level ID is accepted without one.
            if (navigationArray.GetUpperBound(0) > 0 && ParentEnumerable == null)
                throw new LL_BadDatabaseStructure_Exception("The parent enumerable expected for Drilldown does not exist.");

            var navigationIdArray = new List<string>();

            if (string.IsNullOrEmpty(SourcePropertyName)) // Parent Table is null in the case of multi provider drill-down
            {
                // For a cross-provider relation, the filter is rebuilt as the advanced filter "key
                // == value" by feeding TranslateFilterSyntax the same kinds of parts it otherwise
                // receives: a field reference, a constant and an equality operator. Resetting the
                // relation key first keeps ApplyAdvancedFilter from combining the new key filter
                // with the previous one.
                _crossProviderRelationPredicate = null;
                if (splitFiter[0].Contains("\t"))
                    throw new LL_BadDatabaseStructure_Exception("Combined key fields are not supported for an ObjectDataProvider CrossProviderRelation");

                if (!SupportsAdvancedFiltering)
                    throw new LL_BadDatabaseStructure_Exception("ObjectDataProvider CrossProviderRelation can only be supported if the source is IQueryable<T>.");

                var args1 = new object[] { this.TableName + "." + splitFiter[0], null, null, null };

                //Cast the value to the target type
                object c = 1;
                var parameter1 = this.TranslateFilterSyntax(LlExpressionPart.alternativeLeft1, ref c, 1, args1);
                // The value text is converted to the key column's data type taken from the schema
                // row, so "42" becomes the int 42 for an int column and matches the column's type
                // in the expression tree.
                Type targetType = SchemaRow.Columns.Where(delegate(ITableColumn col) { return col.ColumnName == splitFiter[0]; }).FirstOrDefault().DataType;
                var converted = Convert.ChangeType(splitFiter[1], targetType);
                var args2 = new[] { converted, null, null, null };

                // build the filter itself
                c = 2;
                // BuildExpression reads the name argument only to detect the @ARG:MULTIVALUE
                // marker, so the numeric values passed here lead to a plain equality.
                var parameter2 = this.TranslateFilterSyntax(LlExpressionPart.constDOUBLE, ref c, 1, args2);
                var args3 = new[] { parameter1, parameter2, null, null };
                var advancedFilter = TranslateFilterSyntax(LlExpressionPart.operatorEq, ref c, 2, args3);

                // The relation key is stored only after this call, so this call caches the key
                // predicate alone under its own key, and later ApplyAdvancedFilter calls AND their
                // filters with it.
                ApplyAdvancedFilter(advancedFilter.ToString(), null);

                _crossProviderRelationPredicate = advancedFilter.ToString();
                return;
            }

            // Builds the list of source property names from the root table down to this one. Index
            // 0 belongs to the root and is not read by the loop below, which starts at level 1
            // from the provider's root enumerable.
            navigationIdArray.Insert(0, SourcePropertyName);
            ISupplyParentTable currentTable = this.ParentTable;
            while (currentTable != null)
            {
                navigationIdArray.Insert(0, currentTable.SourcePropertyName);
                currentTable = currentTable.ParentTable;
            }

            var navigationIdSplit = navigationIdArray.ToArray();

            IEnumerable currentEnum = Provider.RootEnumerable;

            WakeUpThatProgressEnumerable(currentEnum);

            ITypedList currentTypedList = Provider.RootEnumerable as ITypedList;
            object current = null;

            // Each level after the first reaches its master item by advancing a fresh enumerator
            // as many times as the level's number says, so 3 means three MoveNext calls and the
            // third item, matching the 1-based numbering in Rows. For "1.3.2", level 1 reads the
            // chain's second property from the third root item, and level 2 reads the third
            // property from the second item of that result.
            for (int i = 1; i <= navigationArray.GetUpperBound(0); i++)
            {
                var enumerator = currentEnum.GetEnumerator();
                for (int n = 0; n < Convert.ToInt32(navigationArray[i]); n++)
                {
                    enumerator.MoveNext();
                }
                current = enumerator.Current;
                if (enumerator is IDisposable)
                    (enumerator as IDisposable).Dispose();
                try
                {
                    // Descriptors come from the current typed list if there is one, otherwise from
                    // the item's runtime type. A missing property leaves pro null, and the
                    // resulting NullReferenceException is rethrown as a structure exception naming
                    // the property and the type.
                    var props = currentTypedList != null ? currentTypedList.GetItemProperties(null) : ObjectDataProviderCache.GetPropertyDescriptorCollection(current.GetType());
                    var pro = props[navigationIdSplit[i]];
                    var l = pro.GetValue(current);
                    if (l == null)
                    {
                        // null occured in the master data, we assume data entry error in the master
                        Source = null;
                        // The navigation ID is still updated, so this now empty table carries the
                        // requested master prefix.
                        NavigationId = splitFiter[1];
                        return;
                    }
                    currentEnum = l as IEnumerable;
                    WakeUpThatProgressEnumerable(currentEnum);
                    currentTypedList = l as ITypedList;
                    if (currentEnum == null)
                    {
                        //not an enumerable - relationship N:1, wrap instance in an enumerable for the data source
                        System.Collections.IList list = Activator.CreateInstance(typeof(List<>).MakeGenericType(l.GetType())) as System.Collections.IList;
                        list.Add(l);
                        currentEnum = list;
                        currentTypedList = list as ITypedList;
                    }
                }
                catch (NullReferenceException)
                {
                    throw new LL_BadDatabaseStructure_Exception("Cannot find property " + navigationIdSplit[i] + " in type " + current.GetType().FullName);
                }
            }
            // The narrowed enumerable replaces Source and the count is refreshed. The filter's
            // navigation ID becomes this table's prefix, so its rows are numbered beneath the
            // selected master row.
            Source = currentEnum;
            SupportsCount = currentEnum is ICollection;
            Count = SupportsCount ? (currentEnum as ICollection).Count : 0;
            NavigationId = splitFiter[1];
        }

        /// <summary>
        /// Only stores the flag; it takes effect when Rows next creates its cleanup object.
        /// </summary>
        public void SetFilterIsTemporary(bool filterIsTemporary)
        {
            _filterIsTemporary = filterIsTemporary;
        }

        /// <summary>
        /// Also called from the constructor when the provider holds a preconfigured list for this
        /// table name.
        /// </summary>
        public void SetUsedIdentifiers(ReadOnlyCollection<string> identifiers)
        {
            this.UsedIdentifiers = identifiers;
        }

        /// <summary>
        /// Deduplicates stored expressions. If one with the same table name and the same ToString
        /// text already exists, its key is returned and the new key is dropped. Repeated
        /// translation of the same subexpression, such as a column referenced twice, therefore
        /// resolves to one key, which also keeps FilterPredicates keys stable for identical
        /// filters.
        /// </summary>
        private string AddNewExpression(string guid, Tuple<string, Expression> tuple)
        {
            bool exists = Provider.Expressions.Any(x => x.Value.Item1.Equals(tuple.Item1, StringComparison.Ordinal) && x.Value.Item2.ToString().Equals(tuple.Item2.ToString(), StringComparison.Ordinal));

            if (exists) return Provider.Expressions.FirstOrDefault(x => x.Value.Item1.Equals(tuple.Item1, StringComparison.Ordinal) && x.Value.Item2.ToString().Equals(tuple.Item2.ToString(), StringComparison.Ordinal)).Key;

            Provider.Expressions.Add(guid, tuple);

            return guid;
        }

        /// <summary>
        /// The filter argument is the key returned by TranslateFilterSyntax for the complete
        /// filter. A predicate already compiled for this key is reused, except while a
        /// cross-provider relation is active; then the combined key
        /// "&lt;filter&gt;_&lt;relation&gt;" is checked instead.
        /// </summary>
        public void ApplyAdvancedFilter(string filter, object[] parameters)
        {
            AdvancedFilter = filter;

            if (Provider.FilterPredicates.ContainsKey(filter) && _crossProviderRelationPredicate == null)
                return;

            // Expression.And on two Boolean expressions evaluates both sides, so the user filter
            // and the relation condition must both hold.
            Expression expr = Provider.Expressions[filter].Item2;
            if (_crossProviderRelationPredicate != null)
            {
                expr = Expression.And(expr, Provider.Expressions[_crossProviderRelationPredicate].Item2);
                AdvancedFilter += "_" + _crossProviderRelationPredicate;
                if (Provider.FilterPredicates.ContainsKey(AdvancedFilter))
                    return;
            }

            // The table's shared lambda parameter exists only if some expression has referenced a
            // column. Without one, the predicate is compiled as a parameterless Func<bool>, which
            // Rows treats as an all-or-nothing switch.
            List<ParameterExpression> parameterExpressions;
            if (!Provider.ParameterExpressions.TryGetValue(TableName, out parameterExpressions))
            {
                parameterExpressions = new List<ParameterExpression>();
            }

            // Null guards are added before compiling, so a recorded nullable column without a
            // value makes the predicate false instead of throwing when .Value is read.
            expr = NullDecision(expr);

            if (parameterExpressions.Count > 0)
            {
                Provider.FilterPredicates.Add(AdvancedFilter, Expression.Lambda<Func<T, bool>>(expr, parameterExpressions).Compile());
            }
            else
            {
                Provider.FilterPredicates.Add(AdvancedFilter, Expression.Lambda<Func<bool>>(expr).Compile());
            }
        }

        /// <summary>
        /// Translates one node of a parsed engine expression into a LINQ expression, stores it and
        /// returns its key: 15 upper-case hex characters from a new GUID, unless AddNewExpression
        /// finds an identical stored expression. Operands arrive as keys from earlier calls, so
        /// comparing a column with a number takes three calls: field, constant, operator. A null
        /// result means the part cannot be translated here.
        /// </summary>
        public object TranslateFilterSyntax(LlExpressionPart part, ref object name, int argumentCount, object[] arguments)
        {
            if (!SupportsAdvancedFiltering)
                return null;

            string guid = Guid.NewGuid().ToString("N").Substring(0, 15).ToUpperInvariant();

            switch (part)
            {
                case LlExpressionPart.alternativeLeft0: // empty expression
                    {
                        return null;
                    }
                case LlExpressionPart.constPOINTINF:
                case LlExpressionPart.constBOOLEAN:
                case LlExpressionPart.constDOUBLE:
                case LlExpressionPart.constCHAR:
                    {
                        // Constants of each listed kind are wrapped as they are, keeping whatever
                        // CLR type they arrive with; BuildExpression later reconciles that type
                        // with the column's type.
                        return AddNewExpression(guid, new Tuple<string, Expression>(TableName, Expression.Constant(arguments[0])));
                    }
                case LlExpressionPart.alternativeLeft1:
                    {
                        // Field references arrive qualified with the table name, such as
                        // "Orders.Customer.Name". The prefix is removed, and the rest may still be
                        // a dotted path that ExtractObjectProperty resolves.
                        var property = arguments[0].ToString().Replace(TableName + ".", string.Empty);
                        ParameterExpression parameterExpression = null;
                        List<ParameterExpression> parameterExpressions;
                        // One parameter expression per table name is created on first use and
                        // reused afterwards, because every lambda compiled for the table must bind
                        // the same ParameterExpression object that appears inside its stored
                        // trees.
                        if (!Provider.ParameterExpressions.TryGetValue(TableName, out parameterExpressions))
                        {
                            parameterExpressions = new List<ParameterExpression>();
                            Provider.ParameterExpressions.Add(TableName, parameterExpressions);
                            parameterExpression = Expression.Parameter(typeof(T), "Param_" + typeof(T).Name);
                            parameterExpressions.Add(parameterExpression);
                        }
                        else
                        {
                            parameterExpression = parameterExpressions[0];
                        }

                        Expression expr = null;
                        // When T has no Value property, a field named Value denotes the row object
                        // itself, as in a table of plain numbers or strings.
                        if (property == "Value" && parameterExpression.Type.GetProperty("Value") == null)
                            expr = parameterExpression;
                        else
                            expr = ExtractObjectProperty(parameterExpression, property);

                        // A null from ExtractObjectProperty means the internal ID column was
                        // referenced, so the part is reported as untranslatable.
                        if (expr == null)
                            return null;

                        return AddNewExpression(guid, new Tuple<string, Expression>(TableName, expr));
                    }
                // This part is not translated, so any expression containing it yields null at this
                // level.
                case LlExpressionPart.alternativeLeft12:
                    {
                        return null;
                    }

                    #region Mathematisch/Logic

                //hidden operatorNeg, can be set in expression
                case LlExpressionPart.operatorNeg:
                case LlExpressionPart.operatorNot:
                case LlExpressionPart.operatorPow:
                case LlExpressionPart.operatorMul:
                case LlExpressionPart.operatorDiv:
                case LlExpressionPart.operatorRem:
                case LlExpressionPart.operatorAdd:
                case LlExpressionPart.operatorSub:
                case LlExpressionPart.operatorXor:
                case LlExpressionPart.operatorOr:
                case LlExpressionPart.operatorAnd:
                case LlExpressionPart.operatorEq:
                case LlExpressionPart.operatorNe:
                case LlExpressionPart.operatorGt:
                case LlExpressionPart.operatorGe:
                case LlExpressionPart.operatorLt:
                case LlExpressionPart.operatorLe:
                    {
                        // Binary and unary operators are built by BuildExpression from the operand
                        // keys in arguments; name is passed on because it can carry the
                        // multi-value marker.
                        var e = BuildExpression(part, name.ToString(), arguments);
                        return AddNewExpression(guid, new Tuple<string, Expression>(TableName, e));
                    }
                #endregion Mathematisch/Logic
                // brackets
                case LlExpressionPart.funcCALL:
                    {
                        // A call without a function name is a pair of brackets, so the inner
                        // expression's key passes through unchanged.
                        if (string.IsNullOrWhiteSpace((string)name))
                        {
                            return arguments[0];
                        }

                        // Up to four operands are resolved from their keys, and absent arguments
                        // stay null in the array. Nullable operands are unwrapped to their values
                        // and recorded for null guards. Functions whose name contains ISNULL are
                        // excluded, because they must see the nullable value itself to test it
                        // against null.
                        var expressions = new Expression[4];

                        for (int i = 0; i < 4; i++)
                        {
                            if (arguments[i] != null)
                            {
                                expressions[i] = Provider.Expressions[arguments[i].ToString()].Item2;

                                bool isnullCast = name.ToString().ToUpper().Contains("ISNULL");
                                if (!isnullCast)
                                {
                                    expressions[i] = SetNullableExpressionValue(expressions[i]);
                                }
                            }
                        }

                        Expression newExpression = null;
                        switch (name.ToString().ToUpper())
                        {
                            // The optional third argument is negated and passed as ignoreCase: a
                            // true third argument gives a case-sensitive test and a false one a
                            // case-insensitive test. Without it, case is ignored. The current
                            // culture is fixed as a constant when the tree is built.
                            case "STARTSWITH":
                                {
                                    MethodInfo methInfo = typeof(string).GetMethod(
                                        "StartsWith",
                                        new Type[] { typeof(string), typeof(bool), typeof(CultureInfo) });

                                    newExpression = expressions[2] != null
                                        ? Expression.Call(
                                            expressions[0],
                                            methInfo,
                                            expressions[1],
                                            Expression.Not(expressions[2]),
                                            Expression.Constant(CultureInfo.CurrentCulture))
                                        : Expression.Call(
                                            expressions[0],
                                            methInfo,
                                            expressions[1],
                                            Expression.Constant(true),
                                            Expression.Constant(CultureInfo.CurrentCulture));
                                    break;
                                }
                            case "ISNULL":
                                {
                                    newExpression = Expression.Equal(expressions[0], Expression.Constant(null));
                                    break;
                                }

                            // Same argument handling as STARTSWITH: case-insensitive unless a true
                            // third argument asks for case sensitivity.
                            case "ENDSWITH":
                                {
                                    MethodInfo methInfo = typeof(string).GetMethod(
                                        "EndsWith",
                                        new Type[] { typeof(string), typeof(bool), typeof(CultureInfo) });

                                    newExpression = expressions[2] != null
                                        ? Expression.Call(
                                            expressions[0],
                                            methInfo,
                                            expressions[1],
                                            Expression.Not(expressions[2]),
                                            Expression.Constant(CultureInfo.CurrentCulture))
                                        : Expression.Call(
                                            expressions[0],
                                            methInfo,
                                            expressions[1],
                                            Expression.Constant(true),
                                            Expression.Constant(CultureInfo.CurrentCulture));
                                    break;
                                }
                            // Uses string.Contains(string), an ordinal, case-sensitive substring
                            // test.
                            case "CONTAINS":
                                {
                                    MethodInfo methInfo = typeof(string).GetMethod("Contains", new Type[] { typeof(string) });
                                    newExpression = Expression.Call(expressions[0], methInfo, expressions[1]);
                                    break;
                                }
                            // YEAR, MONTH and DAY call the DateTime property getters directly, so
                            // the operand must already be a plain DateTime; nullable columns were
                            // unwrapped above.
                            case "YEAR":
                                {
                                    MethodInfo methodInfo = typeof(DateTime).GetProperty("Year").GetGetMethod();
                                    newExpression = Expression.Call(expressions[0], methodInfo);
                                    break;
                                }
                            case "MONTH":
                                {
                                    MethodInfo methodInfo = typeof(DateTime).GetProperty("Month").GetGetMethod();
                                    newExpression = Expression.Call(expressions[0], methodInfo);
                                    break;
                                }
                            case "DAY":
                                {
                                    MethodInfo methodInfo = typeof(DateTime).GetProperty("Day").GetGetMethod();
                                    newExpression = Expression.Call(expressions[0], methodInfo);
                                    break;
                                }
                            case "UPPER$":
                                {
                                    MethodInfo methodInfo = typeof(string).GetMethod("ToUpper", new Type[0]);
                                    newExpression = Expression.Call(expressions[0], methodInfo);
                                    break;
                                }
                            case "LOWER$":
                                {
                                    MethodInfo methodInfo = typeof(string).GetMethod("ToLower", new Type[0]);
                                    newExpression = Expression.Call(expressions[0], methodInfo);
                                    break;
                                }
                            // Two arguments give Substring(start) and three give Substring(start,
                            // length), with zero-based positions as in .NET; MID$ of "ABCDE" with
                            // 1 and 2 gives "BC".
                            case "MID$":
                                {
                                    if (argumentCount == 2)
                                    {
                                        MethodInfo methodInfo = typeof(string).GetMethod("Substring", new Type[] { typeof(int) });
                                        newExpression = Expression.Call(expressions[0], methodInfo, expressions[1]);
                                    }
                                    else
                                    {
                                        MethodInfo methodInfo = typeof(string).GetMethod("Substring", new Type[] { typeof(int), typeof(int) });
                                        newExpression = Expression.Call(expressions[0], methodInfo, expressions[1], expressions[2]);
                                    }
                                    break;
                                }
                            case "LEFT$":
                                {
                                    MethodInfo methodInfo = typeof(string).GetMethod("Substring", new Type[] { typeof(int), typeof(int) });
                                    newExpression = Expression.Call(expressions[0], methodInfo, Expression.Constant(0), expressions[1]);
                                    break;
                                }
                            // Built as Substring(Length - n, n), so RIGHT$ of "ABCDE" with 2 takes
                            // Substring(3, 2) and yields "DE"; LEFT$ above is Substring(0, n).
                            case "RIGHT$":
                                {
                                    MethodInfo methodInfolen = typeof(string).GetProperty("Length").GetGetMethod();
                                    Expression strLength = Expression.Call(expressions[0], methodInfolen);

                                    MethodInfo methodInfo = typeof(string).GetMethod("Substring", new Type[] { typeof(int), typeof(int) });
                                    newExpression = Expression.Call(expressions[0], methodInfo, Expression.Subtract(strLength, expressions[1]), expressions[1]);
                                    break;
                                }
                            case "LEN":
                                {
                                    MethodInfo methodInfo = typeof(string).GetProperty("Length").GetGetMethod();
                                    newExpression = Expression.Call(expressions[0], methodInfo);
                                    break;
                                }
                            // With one argument the test is Length == 0. With two, the second
                            // argument is the char array passed to Trim, so a string made only of
                            // those characters also counts as empty.
                            case "EMPTY":
                                {
                                    MethodInfo methodInfolen = typeof(string).GetProperty("Length").GetGetMethod();
                                    if (argumentCount == 1)
                                    {
                                        newExpression = Expression.Equal(Expression.Call(expressions[0], methodInfolen), Expression.Constant(0));
                                    }
                                    else
                                    {
                                        MethodInfo methodInfo = typeof(string).GetMethod("Trim", new Type[] { typeof(char[]) });
                                        newExpression = Expression.Equal(Expression.Call(Expression.Call(expressions[0], methodInfo, expressions[1]), methodInfolen), Expression.Constant(0));
                                    }
                                    break;
                                }
                            // mathematisch
                            case "ROUND":
                                {
                                    // One argument rounds a double to a whole value. With a digit
                                    // count, a negative count makes the function untranslatable,
                                    // and a count that is not an int is converted for
                                    // Math.Round(double, int). The count must be a constant,
                                    // because its value is read directly while building.
                                    if (argumentCount == 1)
                                    {
                                        MethodInfo methodInfly = typeof(Math).GetMethod("Round", new Type[] { typeof(double) });
                                        newExpression = Expression.Call(null, methodInfly, expressions[0]);
                                    }
                                    else
                                    {
                                        bool result = Convert.ToDouble((expressions[1] as ConstantExpression).Value) >= 0;
                                        if (!result)
                                            return null;

                                        MethodInfo methodInfo = typeof(Math).GetMethod("Round", new Type[] { typeof(double), typeof(int) });
                                        newExpression = Expression.Call(null, methodInfo, expressions[0], expressions[1].Type != typeof(int) ? Expression.Convert(expressions[1], typeof(int)) : expressions[1]);
                                    }
                                    break;
                                }
                            // NUMINRANGE first brings all three operands to one numeric type, then
                            // tests lower <= value <= upper inclusively; DATEINRANGE below does
                            // the same without conversion.
                            case "NUMINRANGE":
                                {
                                    CheckNumericParameters(ref expressions[0], ref expressions[1], ref expressions[2]);
                                    newExpression = Expression.And(Expression.GreaterThanOrEqual(expressions[0], expressions[1]), Expression.LessThanOrEqual(expressions[0], expressions[2]));
                                    break;
                                }
                            case "DATEINRANGE":
                                {
                                    newExpression = Expression.And(Expression.GreaterThanOrEqual(expressions[0], expressions[1]), Expression.LessThanOrEqual(expressions[0], expressions[2]));
                                    break;
                                }
                            case "ATRIM$":
                                {
                                    MethodInfo trim = typeof(string).GetMethod("Trim", new Type[0]);
                                    newExpression = Expression.Call(expressions[0], trim);
                                    break;
                                }
                            // LTRIM$ and RTRIM$ remove only spaces, while ATRIM$ uses Trim(),
                            // which removes all white space from both ends.
                            case "LTRIM$":
                                {
                                    MethodInfo trimStart = typeof(string).GetMethod("TrimStart", new Type[] { typeof(char[]) });
                                    newExpression = Expression.Call(expressions[0], trimStart, new Expression[] { Expression.Constant(new char[] { ' ' }) });
                                    break;
                                }
                            case "RTRIM$":
                                {
                                    MethodInfo trimEnd = typeof(string).GetMethod("TrimEnd", new Type[] { typeof(char[]) });
                                    newExpression = Expression.Call(expressions[0], trimEnd, new Expression[] { Expression.Constant(new char[] { ' ' }) });
                                    break;
                                }
                            // A day count that is not a double must be a constant and is converted
                            // to double while the tree is built, because AddDays takes a double;
                            // ADDHOURS, ADDMINUTES and ADDSECONDS follow the same pattern.
                            case "ADDDAYS":
                                {
                                    var method = typeof(DateTime).GetMethod("AddDays", new Type[] { typeof(double) });
                                    newExpression = Expression.Call(
                                        expressions[0],
                                        method,
                                        expressions[1].Type != typeof(double)
                                            ? Expression.Constant(Convert.ToDouble((expressions[1] as ConstantExpression).Value))
                                            : expressions[1]);
                                    break;
                                }
                            // AddMonths takes an int, so a double operand makes the function
                            // untranslatable rather than being converted; ADDYEARS below does the
                            // same.
                            case "ADDMONTHS":
                                {
                                    if (expressions[1].Type == typeof(double))
                                        return null;

                                    var method = typeof(DateTime).GetMethod("AddMonths", new Type[] { typeof(int) });
                                    newExpression = Expression.Call(expressions[0], method, expressions[1]);
                                    break;
                                }
                            case "ADDYEARS":
                                {
                                    if (expressions[1].Type == typeof(double))
                                        return null;

                                    var method = typeof(DateTime).GetMethod("AddYears", new Type[] { typeof(int) });
                                    newExpression = Expression.Call(expressions[0], method, expressions[1]);
                                    break;
                                }
                            case "ADDHOURS":
                                {
                                    var method = typeof(DateTime).GetMethod("AddHours", new Type[] { typeof(double) });
                                    newExpression = Expression.Call(
                                        expressions[0],
                                        method,
                                        expressions[1].Type != typeof(double)
                                            ? Expression.Constant(Convert.ToDouble((expressions[1] as ConstantExpression).Value))
                                            : expressions[1]);
                                    break;
                                }
                            case "ADDMINUTES":
                                {
                                    var method = typeof(DateTime).GetMethod("AddMinutes", new Type[] { typeof(double) });
                                    newExpression = Expression.Call(
                                        expressions[0],
                                        method,
                                        expressions[1].Type != typeof(double)
                                            ? Expression.Constant(Convert.ToDouble((expressions[1] as ConstantExpression).Value))
                                            : expressions[1]);
                                    break;
                                }
                            case "ADDSECONDS":
                                {
                                    var method = typeof(DateTime).GetMethod("AddSeconds", new Type[] { typeof(double) });
                                    newExpression = Expression.Call(
                                        expressions[0],
                                        method,
                                        expressions[1].Type != typeof(double)
                                            ? Expression.Constant(Convert.ToDouble((expressions[1] as ConstantExpression).Value))
                                            : expressions[1]);
                                    break;
                                }
                            // Weeks become days by multiplying by 7.0, so 2 weeks add 14 days; a
                            // non-double count must be a constant, as above.
                            case "ADDWEEKS":
                                {
                                    var method = typeof(DateTime).GetMethod("AddDays", new Type[] { typeof(double) });
                                    newExpression = Expression.Call(
                                        expressions[0],
                                        method,
                                        Expression.Multiply(
                                            expressions[1].Type != typeof(double)
                                                ? Expression.Constant(Convert.ToDouble((expressions[1] as ConstantExpression).Value))
                                                : expressions[1],
                                            Expression.Constant((double)7)));
                                    break;
                                }
                            // Subtracting two DateTimes gives a TimeSpan whose whole Days are
                            // returned as an absolute value, so values 3.5 days apart give 3 in
                            // either order.
                            case "DATEDIFF":
                                {
                                    newExpression = Expression.Call(
                                null,
                                typeof(Math).GetMethod("Abs", new Type[] { typeof(int) }),
                                Expression.PropertyOrField(Expression.Convert(Expression.Subtract(expressions[0], expressions[1]), typeof(TimeSpan)), "Days"));
                                    break;
                                }
                            // COND(c, a, b) maps to a conditional expression; a and b must have
                            // the same type, or Expression.Condition rejects them.
                            case "COND":
                                {
                                    newExpression = Expression.Condition(expressions[0], expressions[1], expressions[2]);
                                    break;
                                }
                            // The operand is converted to double so that one Math.Abs overload
                            // serves every numeric type; the result is therefore a double.
                            case "ABS":
                                {
                                    expressions[0] = expressions[0].Type != typeof(double)
                                        ? Expression.Convert(expressions[0], typeof(double))
                                        : expressions[0];
                                    var method = typeof(Math).GetMethod("Abs", new Type[] { typeof(double) });
                                    newExpression = Expression.Call(null, method, expressions[0]);
                                    break;
                                }
                            case "CHRSUBST$":
                                {
                                    var replace = typeof(string).GetMethod("Replace", new Type[] { typeof(string), typeof(string) });
                                    newExpression = Expression.Call(expressions[0], replace, expressions[1], expressions[2]);
                                    break;
                                }
                            // DATEYMD calls the DateTime(int, int, int) constructor, so year,
                            // month and day must already be ints.
                            case "DATEYMD":
                                {
                                    newExpression = Expression.New(typeof(DateTime).GetConstructor(new Type[] { typeof(int), typeof(int), typeof(int) }), expressions[0], expressions[1], expressions[2]);
                                    break;
                                }
                            // Combines the two equality tests with a non-short-circuit Or; the
                            // operand stays nullable here because the function name contains
                            // ISNULL.
                            case "ISNULLOREMPTY":
                                {
                                    newExpression = Expression.Or(Expression.Equal(expressions[0], Expression.Constant(null)), Expression.Equal(expressions[0], Expression.Constant(string.Empty)));
                                    break;
                                }
                            case "STRPOS":
                                {
                                    newExpression = Expression.Call(
                                        expressions[0],
                                        typeof(string).GetMethod("IndexOf", new Type[] { typeof(string) }),
                                        expressions[1]);

                                    break;
                                }
                            case "VAL":         // VAL(x) = Convert to nullable
                                {
                                    newExpression = Expression.TypeAs(expressions[0], typeof(int?));
                                    break;
                                }
                            // INT truncates toward zero, using the double overload for double
                            // operands and the decimal overload for everything else, so 7.9
                            // becomes 7 and -7.9 becomes -7.
                            case "INT":         // mathematisch
                                {
                                    var method = typeof(Math).GetMethod("Truncate", new Type[] { expressions[0].Type == typeof(double) ? typeof(double) : typeof(decimal) });
                                    newExpression = Expression.Call(
                                        null,
                                        method,
                                        expressions[0]);

                                    break;
                                }
                            // MAX and MIN choose an operand through a conditional; on a tie the
                            // first operand is returned.
                            case "MAX":         // mathematisch
                                {
                                    newExpression = Expression.Condition(Expression.GreaterThanOrEqual(expressions[0], expressions[1]), expressions[0], expressions[1]);
                                    break;
                                }
                            case "MIN":         // mathematisch
                                {
                                    newExpression = Expression.Condition(Expression.LessThanOrEqual(expressions[0], expressions[1]), expressions[0], expressions[1]);
                                    break;
                                }
                            // ODD and EVEN compare the remainder of division by 2 with int
                            // constants, so the operand must be an int expression.
                            case "ODD":     // mathematisch
                                {
                                    newExpression = Expression.Equal(Expression.Modulo(expressions[0], Expression.Constant(2)), Expression.Constant(1));
                                    break;
                                }
                            case "EVEN":    // mathematisch
                                {
                                    newExpression = Expression.Equal(Expression.Modulo(expressions[0], Expression.Constant(2)), Expression.Constant(0));
                                    break;
                                }
                            case "STRRPOS":
                                {
                                    newExpression = Expression.Call(
                                        expressions[0],
                                        typeof(string).GetMethod("LastIndexOf", new Type[] { typeof(string) }),
                                        expressions[1]);

                                    break;
                                }
                            // Unknown function names return null, like any other untranslatable
                            // part.
                            default:
                                return null;
                        }
                        if (newExpression != null)
                        {
                            return AddNewExpression(guid, new Tuple<string, Expression>(TableName, newExpression));
                        }

                        break;
                    }
                default:
                    return null;
            }

            return null;
        }

        /// <summary>
        /// Resolves a dotted path recursively, one segment per call: "Address.City" becomes a
        /// PropertyOrField access for Address on the given expression, then City on that result. A
        /// segment named __LL__ID at any depth makes the whole result null.
        /// </summary>
        private Expression ExtractObjectProperty(Expression obj, string propName)
        {
            // break into left and right pieces.
            int splitPos = propName.IndexOf(".");
            string leftPropName = (splitPos > -1) ? propName.Substring(0, splitPos) : propName;
            string rightPropName = (splitPos > -1) ? propName.Substring(splitPos + 1) : string.Empty;

            if (leftPropName == "__LL__ID")
            {
                return null;
            }

            // Get the left part.
            Expression newExpression = Expression.PropertyOrField(obj, leftPropName);

            // Keep getting the right part until there's nothing left.
            if (splitPos > -1)
                return ExtractObjectProperty(newExpression, rightPropName);

            return newExpression;
        }

        /// <summary>
        /// Builds one operator node from stored operands. The first operand always comes from
        /// arguments[0]. A second one is resolved unless it is absent or the name is the
        /// multi-value marker; in that case arguments[1] is a comma-separated list of keys handled
        /// in the equality cases.
        /// </summary>
        private Expression BuildExpression(LlExpressionPart part, string name, object[] arguments)
        {
            Expression firstExpression = Provider.Expressions[arguments[0].ToString()].Item2;
            Expression secondExpression = null;

            if (arguments[1] != null && !name.Equals("@ARG:MULTIVALUE", StringComparison.Ordinal))
            {
                secondExpression = SetNullableExpressionValue(Provider.Expressions[arguments[1].ToString()].Item2);
            }

            // Both operands are unwrapped from Nullable<T> and recorded for null guards, so the
            // operator sees plain types on both sides.
            firstExpression = SetNullableExpressionValue(firstExpression);

            // Numeric pairs are widened to a common type first, so an int column against a double
            // constant becomes a double comparison. AdjustExpression then converts a remaining
            // constant, such as a string, to the member's type. A member that has been widened is
            // no longer a MemberExpression, so AdjustExpression leaves such pairs alone.
            if (secondExpression != null)
            {
                if (IsNumericDataType(firstExpression.Type) && IsNumericDataType(secondExpression.Type))
                {
                    CheckNumericParameters(ref firstExpression, ref secondExpression);
                }

                AdjustExpression(ref firstExpression, ref secondExpression);
            }


            switch (part)
            {
                #region Mathematisch/Logic

                //hidden operatorNeg, can be set in expression
                case LlExpressionPart.operatorNeg:
                    {
                        // Negation and NOT use the stored operand directly, without the nullable
                        // unwrapping applied above.
                        return Expression.Negate(Provider.Expressions[arguments[0].ToString()].Item2);
                    }
                case LlExpressionPart.operatorNot:
                    {
                        return Expression.Not(Provider.Expressions[arguments[0].ToString()].Item2);
                    }
                case LlExpressionPart.operatorPow:
                    {
                        // Both operands are converted to double, the type Expression.Power handles
                        // without a custom method.
                        return Expression.Power(Expression.Convert(firstExpression, typeof(double)), Expression.Convert(secondExpression, typeof(double)));
                    }
                case LlExpressionPart.alternativeLeft12:
                    {
                        if ((secondExpression != null ? secondExpression.Type : null) != typeof(double))
                            secondExpression = Expression.Constant(Convert.ToDouble((secondExpression as ConstantExpression).Value));

                        MethodInfo addDays = typeof(DateTime).GetMethod("AddDays", new Type[] { typeof(double) });
                        return Expression.Call(firstExpression, addDays, secondExpression);
                    }
                case LlExpressionPart.operatorAdd:
                    {
                        return Expression.Add(firstExpression, secondExpression);
                    }
                case LlExpressionPart.operatorSub:
                    {
                        return Expression.Subtract(firstExpression, secondExpression);
                    }
                case LlExpressionPart.operatorMul:
                    {
                        return Expression.Multiply(firstExpression, secondExpression);
                    }
                case LlExpressionPart.operatorDiv:
                    {
                        return Expression.Divide(firstExpression, secondExpression);
                    }
                case LlExpressionPart.operatorRem:
                    {
                        return Expression.Modulo(firstExpression, secondExpression);
                    }
                case LlExpressionPart.operatorXor:
                    {
                        return Expression.ExclusiveOr(firstExpression, secondExpression);
                    }
                case LlExpressionPart.operatorOr:
                    {
                        return Expression.Or(firstExpression, secondExpression);
                    }
                case LlExpressionPart.operatorAnd:
                    {
                        return Expression.And(firstExpression, secondExpression);
                    }
                case LlExpressionPart.operatorEq:
                    // For multi-value equality, each listed key is compared with the first operand
                    // and the results are joined with Or, so keys "A,B" give x == A | x == B; each
                    // listed value is unwrapped from Nullable first.
                    if (name.Equals("@ARG:MULTIVALUE", StringComparison.Ordinal))
                    {
                        var pvals = arguments[1].ToString().Split(',');
                        Expression lambda = null;
                        foreach (var pvalEntry in pvals)
                        {
                            var ex = Expression.Equal(firstExpression, SetNullableExpressionValue(Provider.Expressions[pvalEntry].Item2));
                            lambda = lambda != null ? Expression.Or(lambda, ex) : ex;
                        }
                        return lambda;
                    }
                    else
                    {
                        return Expression.Equal(firstExpression, secondExpression);
                    }
                case LlExpressionPart.operatorNe:
                    // Multi-value inequality joins NotEqual tests with And, so the value must
                    // differ from every listed one; these values are used without nullable
                    // unwrapping.
                    if (name.Equals("@ARG:MULTIVALUE", StringComparison.Ordinal))
                    {
                        var pvals = arguments[1].ToString().Split(',');
                        Expression lambda = null;
                        foreach (var pvalEntry in pvals)
                        {
                            var ex = Expression.NotEqual(firstExpression, Provider.Expressions[pvalEntry].Item2);
                            lambda = lambda != null ? Expression.And(lambda, ex) : ex;
                        }
                        return lambda;
                    }
                    else
                    {
                        return Expression.NotEqual(firstExpression, secondExpression);
                    }
                case LlExpressionPart.operatorGt:
                    {
                        return Expression.GreaterThan(firstExpression, secondExpression);
                    }
                case LlExpressionPart.operatorGe:
                    {
                        return Expression.GreaterThanOrEqual(firstExpression, secondExpression);
                    }
                case LlExpressionPart.operatorLt:
                    {
                        return Expression.LessThan(firstExpression, secondExpression);
                    }
                case LlExpressionPart.operatorLe:
                    {
                        return Expression.LessThanOrEqual(firstExpression, secondExpression);
                    }
                #endregion Mathematisch/Logic

                default:
                    {
                        // Any other part reaching this method is rejected.
                        throw new ListLabelException("Wrong LlExpressionPart");
                    }
            }
        }

        /// <summary>
        /// Checks the numeric parameters. Since Convert.ChangeType will throw an exception if workload value would overflow, all parameters are checked and overridden if need be.
        /// </summary>
        /// <param name="expr1">The first expression.</param>
        /// <param name="expr2">The second expression.</param>
        private void CheckNumericParameters(ref Expression expr1, ref Expression expr2)
        {
            // Adds a dummy byte operand so the three-operand version can be reused. Byte is last
            // in the priority list, so it never decides the target type when another numeric type
            // is present, and its converted form is discarded. Because byte joins the set, two
            // operands of the same non-byte type pass through a conversion that changes nothing.
            Expression expr3 = Expression.New(typeof(byte));
            CheckNumericParameters(ref expr1, ref expr2, ref expr3);
        }

        /// <summary>
        /// Checks the numeric parameters. Since Convert.ChangeType will throw an exception if workload value would overflow, all parameters are checked and overridden if need be.
        /// </summary>
        /// <param name="expr1">The first expression.</param>
        /// <param name="expr2">The second expression.</param>
        /// <param name="expr3">The third expression.</param>
        private void CheckNumericParameters(ref Expression expr1, ref Expression expr2, ref Expression expr3)
        {
            List<Expression> expressions = new List<Expression> { expr1, expr2, expr3 };
            // If all operands already share a type, nothing changes. Otherwise the list below is
            // searched from decimal down to byte, and the first type present among the operands
            // becomes the target for all of them: int with long converts to long, int with decimal
            // to decimal. If none of the operands has a listed type, they stay unchanged.
            if (expressions.Select(e => e.Type).Distinct().Count() <= 1)
            {
                return;
            }

            Type[] numericTypes = new Type[] { typeof(decimal), typeof(double), typeof(float), typeof(ulong), typeof(long), typeof(uint), typeof(int), typeof(ushort), typeof(short), typeof(sbyte), typeof(byte) };

            foreach (var type in numericTypes)
            {
                if (expressions.Any(e => e.Type == type))
                {
                    for (int i = 0; i < expressions.Count; i++)
                    {
                        expressions[i] = expressions[i].Type != type ? Expression.Convert(expressions[i], type) : expressions[i];
                    }
                    expr1 = expressions[0];
                    expr2 = expressions[1];
                    expr3 = expressions[2];
                    return;
                }
            }
        }

        private bool IsNumericDataType(Type type)
        {
            // The same eleven types as the priority list above; nullable numerics are not
            // included, so callers unwrap them first.
            return new[] { typeof(decimal), typeof(double), typeof(float), typeof(ulong), typeof(long), typeof(uint), typeof(int), typeof(ushort), typeof(short), typeof(sbyte), typeof(byte) }.Contains(type);
        }

        /// <summary>
        /// Unwraps a Nullable&lt;T&gt; expression into a .Value call and records the nullable
        /// expression itself under this table's name, once per distinct text, so NullDecision can
        /// guard it. Expressions that are not nullable are returned unchanged.
        /// </summary>
        private Expression SetNullableExpressionValue(Expression expr)
        {
            // Prevent System.ArgumentException - Methods on type 'System.Nullable`1[System.Int32]' are not accessible
            if (expr.Type.IsGenericType && expr.Type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                List<Expression> nullableExpressions;
                if (!Provider.NullableExpressions.TryGetValue(TableName, out nullableExpressions))
                {
                    nullableExpressions = new List<Expression>();
                    Provider.NullableExpressions.Add(TableName, nullableExpressions);
                }

                if (!nullableExpressions.Any(x => x.ToString() == expr.ToString()))
                {
                    nullableExpressions.Add(expr);
                }

                Type underlyingType = expr.Type.GetGenericArguments()[0];
                MethodInfo method = typeof(Nullable<>).MakeGenericType(new[] { underlyingType }).GetProperty("Value").GetGetMethod();

                expr = Expression.Call(expr, method);
            }

            return expr;
        }

        /// <summary>
        /// Wraps the predicate in one conditional per recorded nullable expression of this table:
        /// when that value is missing the result is false, otherwise the predicate runs. For
        /// recorded columns a then b the result reads !b.HasValue ? false : (!a.HasValue ? false :
        /// expr). The list holds every nullable recorded for the table name so far, not only those
        /// in this predicate.
        /// </summary>
        private Expression NullDecision(Expression expr)
        {
            List<Expression> nullableExpressions;
            if (!Provider.NullableExpressions.TryGetValue(TableName, out nullableExpressions))
            {
                nullableExpressions = new List<Expression>();
            }

            foreach (var nullableExpression in nullableExpressions)
            {
                if (nullableExpression.Type.IsGenericType && nullableExpression.Type.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    Type underlyingType = nullableExpression.Type.GetGenericArguments()[0];
                    Type nullableType = typeof(Nullable<>).MakeGenericType(new[] { underlyingType });

                    MethodInfo hasValuePropertyInfo = nullableType.GetProperty("HasValue").GetGetMethod();

                    MethodCallExpression hasValueExpression = Expression.Call(nullableExpression, hasValuePropertyInfo);

                    Expression nullCheck = Expression.Equal(hasValueExpression, Expression.Constant(false));
                    expr = Expression.Condition(nullCheck, Expression.Constant(false), expr);
                }
            }

            return expr;
        }

        /// <summary>
        /// Applies only to a member access compared with a constant of a different type. For enum
        /// members the constant's text is parsed as an enum name or number; otherwise
        /// Convert.ChangeType converts it, so the string "5" becomes the int 5 for an int property.
        /// A value that cannot be converted throws here.
        /// </summary>
        private void AdjustExpression(ref Expression expr1, ref Expression expr2)
        {
            if (expr1 is MemberExpression && expr2 is ConstantExpression && expr1.Type.Name != expr2.Type.Name)
            {
                if (expr1.Type.IsEnum)
                {
                    expr2 = Expression.Constant(Enum.Parse(expr1.Type, (expr2 as ConstantExpression).Value.ToString()));
                }
                else
                {
                    expr2 = Expression.Constant(Convert.ChangeType((expr2 as ConstantExpression).Value, expr1.Type));
                }
            }
        }

        #region Drilldown

        /// <summary>
        /// For a drill-down aggregate, finds the child collection named tableName that belongs to
        /// the master row identified by parentNavigationId, walking up through parent tables when
        /// the ID does not match obj's current rows. The result comes back in
        /// actualSourceEnumarable and may remain null.
        /// </summary>
        private void GetActualSource(ObjectTable obj, string parentNavigationId, string tableName, ref object actualSourceEnumarable)
        {
            string[] filter;
            // The ID in the __LL__ID column of obj's first row gives the depth and prefix of obj's
            // current rows; comparing its dot count with parentNavigationId decides whether the
            // requested master row is on obj's own level.
            string navigationIdDatarow = ((obj as ITable).Rows.ElementAt(0).Columns.Where(c => c.ColumnName == "__LL__ID").First().Content).ToString();

            if (navigationIdDatarow.Where(c => c == '.').Count() == parentNavigationId.Where(c => c == '.').Count())
            {
                // At equal depth, differing parent parts mean obj's rows belong to another master,
                // so the search first recurses into the parent table with the shortened ID.
                string prefixNIC = navigationIdDatarow.Substring(0, navigationIdDatarow.LastIndexOf('.'));
                string prefixNIP = parentNavigationId.LastIndexOf('.') > -1 ? parentNavigationId.Substring(0, parentNavigationId.LastIndexOf('.')) : parentNavigationId;

                if (prefixNIC != prefixNIP && obj.ParentTable != null)
                {
                    GetActualSource(obj.ParentTable as ObjectTable, parentNavigationId.Substring(0, parentNavigationId.LastIndexOf('.')), (obj as ITable).Rows.ElementAt(0).TableName, ref actualSourceEnumarable);
                }

                int i = 0;
                // If no parent supplied a collection, obj's own rows are scanned in step with its
                // Source items, and the item whose row ID equals parentNavigationId supplies its
                // tableName property, read by reflection.
                if (actualSourceEnumarable == null)
                {
                    foreach (object o in obj.Source)
                    {
                        string navIdDetail = ((obj as ITable).Rows.ElementAt(i).Columns.Where(c => c.ColumnName == "__LL__ID").First().Content).ToString();
                        i++;
                        if (navIdDetail == parentNavigationId)
                        {
                            actualSourceEnumarable = (o).GetType().GetProperty(tableName).GetValue(o, null);
                            break;
                        }
                    }
                    return;
                }

                // Otherwise the collection found through the parent is scanned, rebuilding each
                // item's ID from the parent prefix and a 1-based position; prefix "1.2" and the
                // third item give "1.2.3".
                foreach (object o in (actualSourceEnumarable as IEnumerable))
                {
                    string currentID = string.Format("{0}.{1}", parentNavigationId.Substring(0, parentNavigationId.LastIndexOf('.')), i + 1);
                    i++;
                    if (currentID == parentNavigationId)
                    {
                        actualSourceEnumarable = o.GetType().GetProperty(tableName).GetValue(o, null);
                        break;
                    }
                }
                return;
            }

            // At different depths the IDs are compared segment by segment, and any mismatch within
            // the shared length sends the search to the parent table first. Afterwards, the child
            // collections of the found or current source are flattened into one list.
            filter = navigationIdDatarow.Split('.');
            string[] parent = parentNavigationId.Split('.');

            bool calledAlready = false;
            for (int i = 0; i < parent.Length; ++i)
            {
                if (filter.Length > i && parent[i] != filter[i])
                {
                    calledAlready = true;
                    break;
                }
            }

            if (calledAlready && obj.ParentTable != null)
            {
                GetActualSource(obj.ParentTable as ObjectTable, parentNavigationId, (obj as ITable).Rows.ElementAt(0).TableName, ref actualSourceEnumarable);
            }

            if (actualSourceEnumarable != null)
            {
                actualSourceEnumarable = GetActualCollectiveSourceDetail(tableName, actualSourceEnumarable);
            }
            else
            {
                actualSourceEnumarable = GetActualCollectiveSourceDetail(tableName, obj.Source);
            }
        }

        /// <summary>
        /// Concatenates the tableName collections of all items into one List&lt;X&gt;, where X is
        /// the runtime type of the first child found; two masters with 2 and 3 children give a list
        /// of 5. With no children the result is null. Children are added through reflection, so
        /// each must fit the first child's type.
        /// </summary>
        private static object GetActualCollectiveSourceDetail(string tableName, object actualSourceEnumarable)
        {
            object actualSourceEnumarable1 = null;
            foreach (object o in (actualSourceEnumarable as IEnumerable))
            {
                foreach (object o1 in o.GetType().GetProperty(tableName).GetValue(o, null) as IEnumerable)
                {
                    Type paramType = o1.GetType();
                    Type concreteType = typeof(List<>).MakeGenericType(paramType);
                    if (actualSourceEnumarable1 == null)
                        actualSourceEnumarable1 = Activator.CreateInstance(concreteType);

                    concreteType.GetMethod("Add").Invoke(actualSourceEnumarable1, new object[] { o1 });
                }
            }
            actualSourceEnumarable = actualSourceEnumarable1;
            return actualSourceEnumarable;
        }

        /// <summary>
        /// Executes a native aggregate function as specified in the call.
        /// </summary>
        /// <param name="args">Specifies all necessary arguments for the function.</param>
        /// <returns>
        /// The result of the aggregate function.
        /// </returns>
        /// <remarks>
        /// The table object can modify internal state in this method, such as caching, offering indexing for performance, etc. In such cases, the internal skip counter has to be adapted such that all preceding rows are not computed again if not required by the respective aggregate functions (for example, Average). If there is insufficient support by the underlying data connection layer, the data provider is advised to fall back to the default implementation to avoid incorrect results.
        /// <para>The parameter <paramref name="args" /> contains all typed arguments required for execution: <seealso cref="evrilix.Reporting.DataProviders.ExecuteNativeAggregateFunctionArguments" /> contains information about the drill-down current ID if applicable, and an aggregate expression and an optional additional filter expression. These expressions are ILL strings which the data provider object will parse and compute. It is thus possible to treat the native query in a different manner than the default implementation. Please see the LL help and the included sample code for detailed information. </para>
        /// </remarks>
        public object ExecuteNativeAggregateFunction(ExecuteNativeAggregateFunctionArguments args)
        {
            // eater receives a narrowed drill-down source from GetActualSource; while it stays
            // null, the table's current Source is aggregated.
            object eater = null;

            if (ParentEnumerable != null) // this part of the code can be hit without an argument so that the field is only calculated for overlaying fields
            {
                // Narrowing runs only when the aggregate expression and any filter are known keys
                // and a parent table exists; Item1 of the stored expression, the table name it was
                // built for, is the child property that gets collected.
                if (Provider.Expressions.Keys.Contains(args.Expression))
                {
                    if (args.Filter == null || Provider.Expressions.Keys.Contains(args.Filter))
                    {
                        if (ParentTable != null)
                            GetActualSource(ParentTable as ObjectTable, args.CurrentId, Provider.Expressions[args.Expression].Item1, ref eater); // 1st arg for overlaying fields
                    }
                }
            }

            List<ParameterExpression> parameterExpressions;

            // The chosen source must be an IEnumerable<T>; Count and the delegate-based aggregates
            // below run in memory over it.
            var enumerable = ((eater != null) ? eater : this.Source) as IEnumerable<T>;
            var queryable = enumerable.AsQueryable();
            // A filter with a row parameter becomes a Where clause. A filter that references no
            // column is evaluated once, and when false it replaces the data with an empty
            // sequence. Null guards are added as in ApplyAdvancedFilter.
            if (args.Filter != null && Provider.Expressions.Keys.Contains(args.Filter))
            {
                var filterExpression = NullDecision(Provider.Expressions[args.Filter].Item2);
                if (Provider.ParameterExpressions.TryGetValue(TableName, out parameterExpressions) && parameterExpressions.Count > 0)
                    queryable = queryable.Where(Expression.Lambda<Func<T, bool>>(filterExpression, parameterExpressions));
                else if (!Expression.Lambda<Func<bool>>(filterExpression).Compile()())
                    queryable = Enumerable.Empty<T>().AsQueryable();
            }

            Func<T, double?> lambda = null;
            // Every function except Count needs a per-row value, compiled as Func<T, double?> by
            // converting the stored expression to double?, so an int column is summed as double.
            if (args.Function != NativeAggregateFunction.Count)
            {
                parameterExpressions = new List<ParameterExpression>();

                var rawExpression = Provider.Expressions[args.Expression].Item2;

                if (!Provider.ParameterExpressions.TryGetValue(TableName, out parameterExpressions))
                {
                    parameterExpressions = new List<ParameterExpression>();
                }
                lambda = Expression.Lambda<Func<T, Double?>>(Expression.Convert(rawExpression, typeof(Nullable<double>)), parameterExpressions).Compile();
            }

            object result;
            // Average, Max, Min and Sum use the nullable overloads, which skip nulls: over no
            // values Average, Max and Min give null and Sum gives 0. Unknown functions return an
            // empty string list.
            switch (args.Function)
            {
                case NativeAggregateFunction.Average:
                    result = queryable.Average(lambda);
                    break;
                case NativeAggregateFunction.Count:
                    result = queryable.Count();
                    break;
                case NativeAggregateFunction.Maximum:
                    result = queryable.Max(lambda);
                    break;
                case NativeAggregateFunction.Minimum:
                    result = queryable.Min(lambda);
                    break;
                case NativeAggregateFunction.Sum:
                    result = queryable.Sum(lambda);
                    break;
                // The flag selects the sample form, which divides by n - 1, for StdDev and
                // Variance, and the population form, which divides by n, for StdDev2 and
                // Variance2.
                case NativeAggregateFunction.StdDev:
                    result = StdDev(queryable.Select(lambda), true);
                    break;
                case NativeAggregateFunction.StdDev2:
                    result = StdDev(queryable.Select(lambda), false);
                    break;
                case NativeAggregateFunction.Variance:
                    result = Variance(queryable.Select(lambda), true);
                    break;
                case NativeAggregateFunction.Variance2:
                    result = Variance(queryable.Select(lambda), false);
                    break;
                default:
                    result = new List<string>();
                    break;
            }

            return result;
        }

        /// <summary>
        /// Checks the syntax of a native aggregate function call.
        /// </summary>
        /// <param name="args">The arguments of the function.</param>
        /// <returns>
        /// <c>true</c> if syntax is OK, <c>false</c> if it is invalid.
        /// </returns>
        /// <remarks>
        /// The data provider may parse the given <paramref name="args" /> parameter and check if at least the syntax is acceptable. In particular, this is used to allow the user to enter native queries in the advanced LL designer.
        /// </remarks>
        public bool CheckNativeAggregateFunctionSyntax(CheckNativeAggregateFunctionSyntaxArguments args)
        {
            // No check is made; every call is reported as valid.
            return true;
        }

        /// <summary>
        /// Queries if the specified aggregate function is supported by this data provider.
        /// </summary>
        /// <param name="functionInstance">The function instance.</param>
        /// <returns>
        ///   <c>true</c> if it is supported, <c>false</c> otherwise.
        /// </returns>
        /// <remarks>
        /// If the function returns <c>false</c>, LL core will supply the result of the aggregate function by fetching the respective data. If the data provider handles this query, <see cref="ExecuteNativeAggregateFunction" /> will be called.
        /// </remarks>
        public bool SupportsNativeAggregateFunction(NativeAggregateFunction functionInstance)
        {
            // All aggregate functions are reported as supported, including any that the switch in
            // ExecuteNativeAggregateFunction maps to its default result.
            return true;
        }

        /// <summary>
        /// Single-pass running mean and sum of squared deviations, skipping nulls. For 2, 4, 6 the
        /// mean goes 2, 3, 4 and the sum goes 0, 2, 8, so the sample result is sqrt(8 / 2) = 2 and
        /// the population result is sqrt(8 / 3), about 1.63.
        /// </summary>
        public static double StdDev(IEnumerable<double?> values, bool sample)
        {
            double ret = 0;
            double mean = 0;
            double pow2 = 0;
            int count = 0;
            foreach (var d in values.Where(v => v.HasValue))
            {
                double x = d.Value;
                count++;
                double delta = x - mean;
                mean += delta / count;
                pow2 += delta * (x - mean);
            }
            // With fewer than two values, both forms return 0.
            if (1 < count)
            {
                ret = Math.Sqrt(pow2 / (sample ? count - 1 : count));
            }
            return ret;
        }

        /// <summary>
        /// Same single-pass update as StdDev without the square root, skipping nulls: 2, 4, 6 give
        /// 4 as the sample variance and 8 / 3, about 2.67, as the population variance.
        /// </summary>
        public static double Variance(IEnumerable<double?> source, bool sample)
        {
            int count = 0;
            double mean = 0;
            double sm = 0;
            foreach (var v in source.Where(s => s.HasValue).Select(s => s.Value))
            {
                count++;
                double dv = v - mean;
                mean += dv / count;
                sm += dv * (v - mean);
            }
            return sm / (sample ? (count - 1) : count);
        }
        #endregion Drilldown
    }
}
