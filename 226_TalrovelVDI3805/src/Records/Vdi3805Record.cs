/*
 * Holds one semicolon-separated record line as typed properties and links records into a tree
 * through ParentRecord and an observable list of sub-records. The constructor parses the line into
 * the properties that RecordInformation maps to field positions. GetDataString writes them back,
 * keeping any unmapped original field. InsertSubRecord keeps siblings grouped by ordinal Satzart
 * and, for indexed records, ordered by Index, and it records them in a per-Satzart index cache
 * that GetIndexedSubRecords reads. Any change to Satzart or to the sub-record list raises
 * PropertyChanged with an empty name, which signals that all properties changed. GetText writes
 * the record and then its subtree, depth-first.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Properties;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Scripting;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Talrovel.VDI3805.Records
{
    public class Vdi3805Record : INotifyPropertyChanged
    {
        /// <summary>
        /// This is a per-Satzart cache of indexed sub-records, keyed by Index. Only
        /// GetIndexedSubRecords, AddIndexedRecordToDictionary and RemoveSubRecord write to it.
        /// </summary>
        private readonly Dictionary<string, Dictionary<int, Vdi3805RecordIndexed>> _indexedSubRecordsDictionary = new();

        /// <summary>
        /// The raw line as read. GetDataString falls back to its fields for positions that no
        /// property maps.
        /// </summary>
        protected readonly string OriginalData;

        private string? _satzart;
        
        protected Vdi3805Record? _parentRecord;

        /// <summary>
        /// This is the first field position that CompareContent counts as content. The value 2
        /// skips Satzart, and derived classes raise it to skip their key fields.
        /// </summary>
        protected int ContentIndex = 2;

        private ObservableCollection<Vdi3805Record>? _observableSubRecords;

        /// <summary>
        /// InitializeProperties is virtual and runs inside this constructor, so an override runs
        /// before any derived constructor body.
        /// </summary>
        public Vdi3805Record(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation? recordInformation)
        {
            Vdi3805Library = vdi3805Library;
            OriginalData = originalData;
            RecordInformation = recordInformation;

            InitializeProperties();
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        [Browsable(false)]
        public string DisplayName
        {
            get
            {
                // When ToString yields nothing, the record falls back to a resource text that
                // names its Satzart.
                string displayName = ToString() ?? string.Empty;
                if (string.IsNullOrEmpty(displayName))
                {
                    displayName = string.Format(Resources.Vdi3805Record_DisplayName_Datensatz, Satzart);
                }

                return displayName;
            }
        }

        [Browsable(false)]
        public Vdi3805Record? ParentRecord
        {
            get => _parentRecord;

            private set => _parentRecord = value;
        }

        [Browsable(false)]
        public VdiRecordInformation? RecordInformation { get; }

        [Browsable(false)]
        public virtual string RecordKey => Satzart;

        [Category("Satzdaten")]
        [VdiDisplayName(1, "Satzart")]
        [ReadOnly(true)]
        public string? Satzart
        {
            get => _satzart;

            set
            {
                // Assigning the current value raises nothing.
                if (_satzart != value)
                {
                    _satzart = value;

                    OnPropertyChanged(string.Empty);
                }
            }
        }

        [Browsable(false)]
        public IEnumerable<Vdi3805Record> SubRecords => ObservableSubRecords;

        [Browsable(false)]
        public Vdi3805Library Vdi3805Library { get; }

        [Browsable(false)]
        public IEnumerable<Vdi3805Record> VisibleSubRecords
        {
            get
            {
                // An empty RecordFilter shows every sub-record. Otherwise only sub-records whose
                // Satzart appears in the filter are shown.
                return ObservableSubRecords.Where(record =>
                    !Vdi3805Library.RecordFilter.Any() || Vdi3805Library.RecordFilter.Contains(record._satzart));
            }
        }

        private ObservableCollection<Vdi3805Record> ObservableSubRecords
        {
            get
            {
                // The collection is created on first use, and its change handler is attached once.
                // From then on every add, insert, remove or move raises PropertyChanged on this
                // record.
                if (_observableSubRecords == null)
                {
                    _observableSubRecords = new ObservableCollection<Vdi3805Record>();
                    _observableSubRecords.CollectionChanged += ObservableSubRecordsCollectionChanged;
                }

                return _observableSubRecords;
            }
        }

        /// <summary>
        /// Appends at the end. Unlike InsertSubRecord, it does not check the parent's Satzart, does
        /// not sort and does not touch the index cache.
        /// </summary>
        public void AddSubRecord(Vdi3805Record record)
        {
            ObservableSubRecords.Add(record);
            record.ParentRecord = this;
        }

        public IEnumerable<Vdi3805Record> AddSubRecordsFromText(IEnumerable<string> lines, int blattNummer = 1)
        {
            // ToArray parses the lines once, so the returned records are the same instances that
            // were attached.
            var subRecords = Vdi3805Library.CreateRecordsFromVdi3805Lines(lines, blattNummer).ToArray();
            foreach (var subRecord in subRecords) AddSubRecord(subRecord);

            return subRecords;
        }

        /// <summary>
        /// Vergleicht den Inhalt dieses Datensatzes mit dem eines Anderen.
        /// </summary>
        public bool CompareContent(Vdi3805Record recordToCompare)
        {
            // Compares only mapped properties at or after ContentIndex, so the leading key fields
            // are ignored. Two nulls count as equal, a single null differs, and otherwise Equals
            // decides.
            foreach (int index in RecordInformation.PropertyInformations.Keys)
            {
                if (index >= ContentIndex)
                {
                    PropertyInfo propertyInfo = RecordInformation.PropertyInformations[index].PropertyInfo;

                    object currentValue = propertyInfo.GetValue(this, null);
                    object valueToCompare = propertyInfo.GetValue(recordToCompare, null);

                    if (currentValue != null || valueToCompare != null)
                    {
                        if (currentValue == null || valueToCompare == null) return false;

                        if (!currentValue.Equals(valueToCompare)) return false;
                    }
                }
            }

            return true;
        }

        public T CreateAndAddIndexedSubRecord<T>(int? index = null)
            where T : Vdi3805RecordIndexed
        {
            T record = Vdi3805Library.CreateRecord<T>();
            // Without an index, the new record takes the highest index of its Satzart plus one.
            // Existing indexes 1, 2 and 5 give 6, and no siblings give 1.
            if (index == null)
                record.Index = GetMaxIndexOfSubRecords(record.Satzart) + 1;
            else
                record.Index = index;

            InsertSubRecord(record);

            return record;
        }

        public T CreateAndAddIndexedSubRecord<T>(string? satzart, int? index = null)
            where T : Vdi3805RecordIndexed
        {
            T record = Vdi3805Library.CreateRecord<T>(satzart);
            if (index == null)
                record.Index = GetMaxIndexOfSubRecords(record.Satzart) + 1;
            else
                record.Index = index;

            InsertSubRecord(record);

            return record;
        }

        public T CreateSubRecord<T>(string satzart) where T : Vdi3805Record
        {
            T record = Vdi3805Library.CreateRecord<T>(satzart);

            // Max over nullable ints ignores nulls and returns null for an empty set, so the first
            // record of a Satzart gets index 0 + 1 = 1.
            if (record is Vdi3805RecordIndexed indexedRecord)
                indexedRecord.Index = SubRecords
                    .OfType<Vdi3805RecordIndexed>()
                    .Where(r => r.Satzart == indexedRecord.Satzart)
                    .Max(r => r.Index).GetValueOrDefault() + 1;

            InsertSubRecord(record);

            return record;
        }

        public Vdi3805Record? CreateSubRecord(VdiRecordInformation recordInformation)
        {
            // The record is built with empty data, so InitializeProperties parses nothing. Satzart
            // is assigned afterwards from the record information.
            var subRecord = Activator.CreateInstance(recordInformation.RecordType, Vdi3805Library, string.Empty, recordInformation) as Vdi3805Record;
            subRecord!.Satzart = recordInformation.SatzArt;

            if (subRecord is Vdi3805RecordIndexed indexedRecord)
                indexedRecord.Index = SubRecords
                    .OfType<Vdi3805RecordIndexed>()
                    .Where(r => r.Satzart == indexedRecord.Satzart)
                    .Max(r => r.Index).GetValueOrDefault() + 1;

            InsertSubRecord(subRecord);

            return subRecord;
        }

        public T CreateSubRecord<T>() where T : Vdi3805Record
        {
            // This overload assigns no Index, so an indexed record keeps whatever CreateRecord
            // gave it.
            T record = Vdi3805Library.CreateRecord<T>();

            InsertSubRecord(record);

            return record;
        }

        public int GetBlattNummer()
        {
            // Searches from this record upward for a record of exactly the type Vorlaufdatensatz,
            // and returns 0 when there is none.
            var vorlaufDatensatz = GetParentRecord<Vorlaufdatensatz>();
            return vorlaufDatensatz?.BlattNummer ?? 0;
        }

        /// <summary>
        /// Writes fields from position 1 up to the larger of the original field count and the
        /// highest mapped position. A mapped property is written in invariant culture and a null as
        /// empty. An unmapped position takes its original field, or empty past the end. Trailing
        /// separators are collapsed to one: the original "A;1;x;" splits into four parts, joins
        /// back to "A;1;x;", is trimmed to "A;1;x" and then gets ";" appended.
        /// </summary>
        public string GetDataString()
        {
            if (RecordInformation == null) return OriginalData;

            var values = new List<string>();

            var originalValues = OriginalData.Split(';');

            var maxIndex = Math.Max(originalValues.Length, RecordInformation.PropertyInformations.Keys.Max());

            for (var index = 1; index <= maxIndex; index++)
            {
                if (RecordInformation.PropertyInformations.ContainsKey(index))
                {
                    PropertyInfo propertyInfo = RecordInformation.PropertyInformations[index].PropertyInfo;

                    // A link is written as its Index and not as the linked record.
                    var value = typeof(RecordLink).IsAssignableFrom(propertyInfo.PropertyType)
                        ? (object?)(propertyInfo.GetValue(this, null) as RecordLink)!.Index
                        : propertyInfo.GetValue(this, null);

                    values.Add(value == null
                        ? string.Empty
                        : (string)Convert.ChangeType(value, typeof(string), CultureInfo.InvariantCulture));
                }
                else if (index <= originalValues.Length)
                {
                    values.Add(originalValues[index - 1]);
                }
                else 
                {
                    values.Add(string.Empty);
                }
            }

            return string.Join(";", values).TrimEnd(';') + ";";
        }

        /// <summary>
        /// Yields lazily in pre-order: each child comes before its own descendants, then the next
        /// child follows.
        /// </summary>
        public IEnumerable<Vdi3805Record> GetFlattenSubRecords()
        {
            foreach (Vdi3805Record subRecord in ObservableSubRecords)
            {
                yield return subRecord;

                foreach (Vdi3805Record subSubRecord in subRecord.GetFlattenSubRecords())
                {
                    yield return subSubRecord;
                }
            }
        }

        /// <summary>
        /// The first call for a Satzart builds the dictionary from the current sub-records and
        /// caches it. Later calls return the cached dictionary even after the list has changed.
        /// </summary>
        public Dictionary<int, Vdi3805RecordIndexed> GetIndexedSubRecords(string satzart)
        {
            if (_indexedSubRecordsDictionary.ContainsKey(satzart)) return _indexedSubRecordsDictionary[satzart];

            var indexedRecordsDictionary = new Dictionary<int, Vdi3805RecordIndexed>();

            try
            {
                // A null Index makes Value throw, and a repeated Index makes ToDictionary throw.
                // In both cases nothing is cached, so a later call tries again.
                indexedRecordsDictionary = ObservableSubRecords.OfType<Vdi3805RecordIndexed>()
                    .Where(r => r.Satzart == satzart).ToDictionary(r => r.Index!.Value);

                _indexedSubRecordsDictionary.Add(satzart, indexedRecordsDictionary);
            }
            catch
            {
                // Groups by Index to find the repeated ones. Indexes 1, 2 and 2 report "2", and
                // with no repeat the original exception is rethrown.
                IEnumerable<IGrouping<int?, Vdi3805RecordIndexed>> invalidIndexedRecords = ObservableSubRecords.OfType<Vdi3805RecordIndexed>()
                    .Where(r => r.Satzart == satzart).GroupBy(r => r.Index).Where(g => g.Count() > 1);

                if (!invalidIndexedRecords.Any()) throw;

                throw new Exception("Die folgenden Indizes der Satzart '" + satzart + "' sind doppelt: " +
                                    string.Join(";", invalidIndexedRecords.Select(g => g.Key)) + " ");
            }

            return indexedRecordsDictionary;
        }

        public T? GetParentRecord<T>()
            where T : Vdi3805Record
        {
            Vdi3805Record? parentRecord = this;
            while (parentRecord != null && parentRecord.GetType() != typeof(T)) parentRecord = parentRecord.ParentRecord;

            return (T?)parentRecord;
        }

        public T? GetParentRecordOfType<T>()
            where T : Vdi3805Record
        {
            Vdi3805Record? parentRecord = this;
            while (!(parentRecord is T) && parentRecord != null) parentRecord = parentRecord.ParentRecord;

            return (T?)parentRecord;
        }

        public string GetRecordPath()
        {
            // Recurses up to the root and joins the keys with "/", for example "A/B:3" for an
            // indexed child B with Index 3 under root A.
            if (ParentRecord == null) return RecordKey;

            return ParentRecord.GetRecordPath() + "/" + RecordKey;
        }

        public IEnumerable<string> GetText()
        {
            yield return GetDataString();

            foreach (Vdi3805Record record in SubRecords)
            {
                foreach (string text in record.GetText())
                {
                    yield return text;
                }
            }
        }

        public void InsertSubRecord(Vdi3805Record record)
        {
            // Records without RecordInformation skip the check. Otherwise the record's ParentId
            // must equal this record's Satzart.
            if (record.RecordInformation != null && record.RecordInformation.ParentId != Satzart) 
                throw new RecordStructureException($"Ein Datensatz vom Typ '{record.Satzart}' kann nicht einem Datensatz von Typ '{Satzart}' hinzugefügt werden!", record);

            // The default position is after every sibling whose Satzart sorts ordinally at or
            // before the new one, which keeps each Satzart together.
            int index = ObservableSubRecords.Count(r => string.CompareOrdinal(r.Satzart, record.Satzart) <= 0);

            if (record is Vdi3805RecordIndexed indexedRecord)
            {
                // For example, with siblings X:1, X:3 and Y, inserting X:2 first gets position 2.
                // The last X whose index is below 2 is X:1 at 0, so the record goes to position 1,
                // giving X:1, X:2, X:3, Y.
                Vdi3805Record? lastIndexedRecord = ObservableSubRecords.LastOrDefault(r => r.Satzart == indexedRecord.Satzart && ((Vdi3805RecordIndexed)r).Index.GetValueOrDefault() < indexedRecord.Index.GetValueOrDefault());

                if (lastIndexedRecord != null) index = ObservableSubRecords.IndexOf(lastIndexedRecord) + 1;
                else if (ObservableSubRecords.Any(r => r.Satzart == indexedRecord.Satzart))
                    index = ObservableSubRecords.IndexOf(ObservableSubRecords.First(r => r.Satzart == indexedRecord.Satzart));

                // Dictionary.Add throws when the cache already holds this Index for the Satzart.
                // This happens before the insert, so the list is left unchanged.
                AddIndexedRecordToDictionary(record.Satzart, indexedRecord);
            }

            ObservableSubRecords.Insert(index, record);
            record.ParentRecord = this;
        }

        public void MoveDown(Vdi3805Record record)
        {
            int index = ObservableSubRecords.IndexOf(record);

            // A record only trades places with a neighbour of the same Satzart, so the grouping
            // that InsertSubRecord set up is kept. The Index is left unchanged, and RefreshIndex
            // renumbers.
            if (index < ObservableSubRecords.Count - 1 && ObservableSubRecords[index + 1].Satzart == record.Satzart)
            {
                ObservableSubRecords.Remove(record);
                ObservableSubRecords.Insert(index + 1, record);
            }
        }

        public void MoveUp(Vdi3805Record record)
        {
            int index = ObservableSubRecords.IndexOf(record);

            if (index > 0 && ObservableSubRecords[index - 1].Satzart == record.Satzart)
            {
                ObservableSubRecords.Remove(record);
                ObservableSubRecords.Insert(index - 1, record);
            }
        }

        public void RefreshIndex(bool recursiv = false, string satzart = null)
        {
            // Numbering restarts at 1 whenever the Satzart changes while walking the list. For
            // example, X, X, Y, X gets 1, 2, 1, 1. A given satzart renumbers only records of that
            // Satzart, and the same filter is passed down when recursing.
            var count = 1;
            string lastSatzart = string.Empty;

            foreach (Vdi3805Record subRecord in ObservableSubRecords)
            {
                if (subRecord is Vdi3805RecordIndexed indexedRecord)
                {
                    if (lastSatzart != indexedRecord.Satzart)
                    {
                        count = 1;
                        lastSatzart = indexedRecord.Satzart;
                    }

                    if (string.IsNullOrEmpty(satzart) || indexedRecord.Satzart == satzart)
                    {
                        indexedRecord.Index = count;
                        count++;
                    }
                }

                if (recursiv)
                    subRecord.RefreshIndex(true, satzart);
            }
        }

        public void RemoveSubRecord(Vdi3805Record record)
        {
            ObservableSubRecords.Remove(record);
            if (record is Vdi3805RecordIndexed && record.Satzart != null && _indexedSubRecordsDictionary.TryGetValue(record.Satzart, out var cachedRecords))
                foreach (int key in cachedRecords.Where(p => p.Value == record).Select(p => p.Key).ToList()) cachedRecords.Remove(key);
            // Clearing the parent makes GetParentRecord, GetRecordPath and GetBlattNummer treat
            // the record as a root.
            record.ParentRecord = null;
        }

        public void RemoveSubRecords(IEnumerable<Vdi3805Record> records)
        {
            // The snapshot allows passing this record's own SubRecords, which would otherwise
            // change the collection while it is being enumerated.
            foreach (Vdi3805Record record in records.ToArray()) RemoveSubRecord(record);
        }

        public object? SolveExpression(string expression)
        {
            // A new engine is made each time, so the expression is compiled again on every call.
            var scriptEngine = new Vdi3805ScriptEngine(expression);

            return scriptEngine.SolveExpression(this);
        }

        public override string ToString()
        {
            if (RecordInformation == null) return GetType().Name;

            return RecordInformation.RecordDescription;
        }

        protected virtual void InitializeProperties()
        {
            // Records made with empty data, such as those from CreateSubRecord, keep their default
            // property values.
            if (string.IsNullOrEmpty(OriginalData) || RecordInformation == null) return;

            string[] originalValues = OriginalData.Split(';');

            var maxIndex = Math.Max(originalValues.Length, RecordInformation.PropertyInformations.Keys.Max());
            for (var index = 1; index <= maxIndex; index++)
            {
                // Only non-empty fields with a mapped property are parsed. Missing or empty fields
                // leave the property at its default.
                if (originalValues.Length > index - 1 && !string.IsNullOrEmpty(originalValues[index - 1]) && RecordInformation.PropertyInformations.ContainsKey(index))
                {
                    PropertyInfo propertyInfo = RecordInformation.PropertyInformations[index].PropertyInfo;
                    // Converts to the underlying type of a Nullable, so "5" becomes an int and is
                    // stored in an int? property.
                    Type type = Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType;

                    try
                    {
                        if (typeof(RecordLink).IsAssignableFrom(type))
                        {
                            // A link property is not replaced. The existing link object only gets
                            // its Index, so the getter must return an instance.
                            int? value = originalValues.Length > index - 1 && !string.IsNullOrEmpty(originalValues[index - 1])
                                ? int.Parse(originalValues[index - 1])
                                : null;

                            object? recordLinkObject = propertyInfo.GetValue(this, null);
                            ((RecordLink?)recordLinkObject)!.Index = value;
                        }
                        else
                        {
                            // Invariant culture parses "1.5" as one and a half, whatever the
                            // user's locale.
                            object value = Convert.ChangeType(originalValues[index - 1], type, CultureInfo.InvariantCulture);
                            propertyInfo.SetValue(this, value, null);
                        }
                    }
                    catch
                    {
                        // A field that fails is reported through the library's error handler and
                        // left unset, and parsing goes on with the next position.
                        Vdi3805Library.OnError(this, "Fehler beim interpretieren eines Ausdruckes (ggf. Fortran): " + OriginalData + " für Datensatz " + GetRecordPath());
                    }
                }
            }
        }

        protected void OnPropertyChanged(string? propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void AddIndexedRecordToDictionary(string satzart, Vdi3805RecordIndexed indexedRecord)
        {
            // A null Index is stored under key 0.
            if (_indexedSubRecordsDictionary.ContainsKey(satzart))
                _indexedSubRecordsDictionary[satzart].Add(indexedRecord.Index.GetValueOrDefault(), indexedRecord);
            else
                _indexedSubRecordsDictionary.Add(satzart,
                    new Dictionary<int, Vdi3805RecordIndexed> {{indexedRecord.Index.GetValueOrDefault(), indexedRecord}});
        }

        private int GetMaxIndexOfSubRecords(string satzart)
        {
            int? index = null;

            foreach (Vdi3805RecordIndexed existingRecord in ObservableSubRecords.OfType<Vdi3805RecordIndexed>()
                .Where(r => r.Satzart == satzart))
                index = index == null ? existingRecord.Index : Math.Max(index.Value, existingRecord.Index!.Value);

            // Returns 0 when no sub-record of the Satzart exists, so callers that add one start at
            // 1.
            if (index == null) return 0;

            return index.Value;
        }

        private void ObservableSubRecordsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(string.Empty);
        }
    }
}
