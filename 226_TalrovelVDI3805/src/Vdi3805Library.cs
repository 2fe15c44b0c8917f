/*
 * Keeps a registry of record types found by reflection in its own assembly and in Blatt
 * assemblies, plus a list of top-level records read from text or encrypted files. Both
 * constructors build the registry first, so every later parse can map a line's first field to a
 * record type. Parsing turns lines into record trees, linking each record to the nearest earlier
 * record whose Satzart matches its ParentId. Async loads run as tasks tracked in _loaddingTasks;
 * Records, Clear and the save methods wait for them, and completion raises Loaded or LoadingError
 * plus PropertyChanged. All edits to _records happen under a lock on that list.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Talrovel.VDI3805.Properties;

namespace Talrovel.VDI3805
{
    /// <summary>
    ///     Bibliothek zum Erstellen, laden und speichern von VDI3805-Blättern
    /// </summary>
    public class Vdi3805Library : INotifyPropertyChanged
    {
        /// <summary>
        /// Folder searched for Blatt assemblies; the default constructor uses the folder containing
        /// this library's own assembly.
        /// </summary>
        private readonly string _assemblyPath;

        /// <summary>
        /// Async load tasks that have started and whose continuation has not yet removed them; the
        /// list also serves as the lock guarding itself.
        /// </summary>
        private readonly List<Task> _loaddingTasks = new List<Task>();
        private readonly List<Assembly> _loadedVdi3805Assemblies = new List<Assembly>();

        /// <summary>
        /// One entry per VdiRecordAttribute found, so a type with several attributes appears
        /// several times, once per Blatt and Satzart pair.
        /// </summary>
        private readonly List<VdiRecordInformation> _recordInformation = new List<VdiRecordInformation>();
        /// <summary>
        /// Top-level records only; a parsed record whose ParentId matched is stored under its
        /// parent record instead.
        /// </summary>
        private readonly List<Vdi3805Record> _records = new List<Vdi3805Record>();
        /// <summary>
        /// Key and IV are UTF-8 encoded into the TripleDES key and IV bytes by Encrypt and Decrypt,
        /// so both directions share them and files from SaveCryptedFile can only be read back with
        /// the same pair.
        /// </summary>
        private readonly string IV = "IV_PLACEHOLDER";
        private readonly string Key = "ENCRYPTION_KEY_PLACEHOLDER";

        public List<string> RecordFilter { get; } = new List<string>();

        /// <summary>
        /// Registration happens first because every later parse looks up record types in
        /// _recordInformation; a scanned assembly without exactly one VdiBlattVersionAttribute
        /// makes construction throw.
        /// </summary>
        public Vdi3805Library()
        {
            _assemblyPath = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Vdi3805Library)).Location);
            RegisterRecords();
            Clear();
        }

        /// <summary>
        ///     Initialisiert die Bibliothek mit einem Pfad aus dem die Blattassemblies geladen werden.
        /// </summary>
        /// <param name="assemblyPath">Pfad zum Ordner mit den Blättern</param>
        public Vdi3805Library(string assemblyPath)
        {
            _assemblyPath = assemblyPath;
            RegisterRecords();
            Clear();
        }

        /// <summary>
        ///     Gibt zurück, ob die Bibliothek gerade lädt
        /// </summary>
        public bool IsLoading
        {
            get
            {
                lock (_loaddingTasks)
                {
                    return _loaddingTasks.Count > 0;
                }
            }
        }

        /// <summary>
        ///     Geladene VDI3805-Records
        /// </summary>
        public IEnumerable<Vdi3805Record> Records
        {
            get
            {
                Task[] tasks;
                // The task list is copied under the lock and awaited outside it, because each
                // task's continuation takes the same lock to remove itself; the live list is
                // returned, not a copy.
                lock (_loaddingTasks)
                {
                    tasks = _loaddingTasks.ToArray();
                }
                Task.WaitAll(tasks);
                return _records;
            }
        }

        /// <summary>
        ///     Verfügbare Satzarten der geladenen VDI-Blätter
        /// </summary>
        public IEnumerable<VdiRecordInformation> RecordInformation => _recordInformation;

        public IEnumerable<Assembly> LoadedVdi3805Assemblies => _loadedVdi3805Assemblies;

        /// <summary>
        /// Only removes a top-level entry; records stored under a parent are not found here.
        /// </summary>
        public void RemoveRecord(Vorlaufdatensatz record)
        {
            lock (_records)
            {
                _records.Remove(record);
            }
        }

        public IEnumerable<Vdi3805Record> GetFlattenRecords()
        {
            // Each top-level record is yielded before the records returned by its
            // GetFlattenSubRecords; because this goes through Records, the first step waits for
            // pending loads.
            foreach (var record in Records)
            {
                yield return record;

                foreach (var subRecord in record.GetFlattenSubRecords())
                {
                    yield return subRecord;
                }
            }
        }

        private void RegisterRecords()
        {
            // This library's own assembly is registered first, then every file in _assemblyPath
            // matching Talrovel.VDI3805.Blatt*.dll, loaded by assembly name into the current
            // AppDomain.
            RegisterAssembly(GetType().Assembly);
            _loadedVdi3805Assemblies.Add(GetType().Assembly);

            foreach (var file in Directory.GetFiles(_assemblyPath, "Talrovel.VDI3805.Blatt*.dll"))
            {
                var assembly = AppDomain.CurrentDomain.Load(AssemblyName.GetAssemblyName(file));
                RegisterAssembly(assembly);
                _loadedVdi3805Assemblies.Add(assembly);
            }
        }

        private void RegisterAssembly(Assembly assembly)
        {
            CheckVdiBlattVersionAttribute(assembly);

            // Selects every type carrying at least one VdiRecordAttribute; a type can be
            // registered under several record ids.
            var recordTypes = from t in assembly.GetTypes()
                              let attributes = t.GetCustomAttributes(typeof(VdiRecordAttribute), false)
                              .OfType<VdiRecordAttribute>()
                              where attributes.Any()
                              select new { Type = t, Ids = attributes };

            foreach (var recordType in recordTypes)
            {
                foreach (var id in recordType.Ids)
                {
                    // The property map is rebuilt for each id, so each VdiRecordInformation gets
                    // its own dictionary, keyed by the VdiDisplayNameAttribute index.
                    var propertyInformations = new Dictionary<int, VdiPropertyInformation>();
                    var properties = recordType.Type.GetProperties(BindingFlags.Public | BindingFlags.Instance).
                        Select(p => new { Property = p, Attribute = p.GetCustomAttributes(typeof(VdiDisplayNameAttribute), true).FirstOrDefault() as VdiDisplayNameAttribute }).
                        Where(p => p.Attribute != null).
                        ToArray();

                    foreach (var prop in properties)
                    {
                        var description = prop.Property.GetCustomAttributes(true).OfType<DescriptionAttribute>().FirstOrDefault();
                        var displayname = prop.Property.GetCustomAttributes(true).OfType<DisplayNameAttribute>().FirstOrDefault();

                        var displayNameText = displayname != null ? displayname.DisplayName : string.Empty;
                        var descriptionText = description != null ? description.Description : string.Empty;

                        // Dictionary.Add throws on a second property with the same index, so
                        // indexes must be unique within a record type.
                        propertyInformations.Add(prop.Attribute.Index, new VdiPropertyInformation(prop.Attribute.Index, prop.Property, prop.Attribute.MulitlanguageProperty, displayNameText, descriptionText));
                    }

                    _recordInformation.Add(new VdiRecordInformation(id.BlattNummer, id.RecordId, id.Description, id.ParentId, id.Required, id.Unique, recordType.Type, propertyInformations));
                }
            }
        }

        private static void CheckVdiBlattVersionAttribute(Assembly assembly)
        {
            // Each registered assembly must carry exactly one VdiBlattVersionAttribute; none or
            // more than one throws Vdi3805Exception.
            var attributes = assembly.GetCustomAttributes(false).OfType<VdiBlattVersionAttribute>().ToArray();
            if (!attributes.Any())
            {
                throw new Vdi3805Exception($"Die Assembly '{assembly}' muss ein 'VdiBlattVersionAttribute' Atribut enthalten.");
            }
            if (attributes.Length > 1)
            {
                throw new Vdi3805Exception($"Die Assembly '{assembly}' darf nicht mehr als ein 'VdiBlattVersionAttribute' Atribut enthalten.");
            }
        }

        /// <summary>
        /// Raised with a null record by LoadAsyncTemplate when an async load faults.
        /// </summary>
        internal void OnError(Vdi3805Record vdi3805Record, string message)
        {
            LoadingError?.Invoke(this, new Vdi3805RecordEventArgs(vdi3805Record, message));
        }

        /// <summary>
        ///     Wird aufgerufen, wenn beim Lesen der Daten ein Fehler auftritt.
        /// </summary>
        public event EventHandler<Vdi3805RecordEventArgs> LoadingError;

        /// <summary>
        ///     Gibt alle Versionen der aktuell geladenen VDI3805-Module zurück
        /// </summary>
        /// <returns></returns>
        public VdiBlattVersionAttribute[] Versions
        {
            get
            {
                // Scans every assembly in the current AppDomain, not only those registered here,
                // and sorts the attributes by SheetNumber.
                return AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetCustomAttributes(false).OfType<VdiBlattVersionAttribute>()).OrderBy(v => v.SheetNumber).ToArray();
            }
        }

        /// <summary>
        ///     Lädt verschlüsselte VDI3805-Daten aus einer Datei
        /// </summary>
        /// <param name="filename"></param>
        public void LoadCryptedFile(string filename)
        {
            var bytes = File.ReadAllBytes(filename);

            var decrypted = Decrypt(bytes);
            // Split only on '\n', matching the separator SaveCryptedFile joins with.
            var lines = decrypted.Split('\n');

            LoadLines(lines);
        }

        /// <summary>
        ///     Lädt verschlüsselte VDI3805-Daten aus mehreren Dateien asynchron
        /// </summary>
        /// <param name="filenames"></param>
        public void LoadCryptedFilesAsync(IEnumerable<string> filenames)
        {
            LoadAsyncTemplate(() =>
            {
                // Files are processed in order, and each file's records are added as soon as it is
                // parsed; an exception stops the remaining files and is reported through
                // LoadingError.
                foreach (var filename in filenames)
                {
                    var lines = Decrypt(File.ReadAllBytes(filename)).Split('\n');
                    var records = CreateRecordsFromVdi3805Lines(lines);

                    lock (_records)
                    {
                        _records.AddRange(records);
                    }
                }
            });
        }

        /// <summary>
        ///     Liest VDI-Daten aus einer Datei
        /// </summary>
        /// <param name="filename"></param>
        public void Load(string filename)
        {
            // Plain files are read as ISO-8859-1, the same encoding SaveToFile writes.
            var lines = File.ReadAllLines(filename, Encoding.GetEncoding("iso-8859-1"));
            LoadLines(lines);
        }

        /// <summary>
        ///     Liest VDI-Daten aus einem Stream
        /// </summary>
        /// <param name="stream"></param>
        public void Load(Stream stream)
        {
            using (var reader = new StreamReader(stream, Encoding.GetEncoding("iso-8859-1")))
            {
                // Platform line endings become '\n' before splitting; disposing the reader also
                // disposes the caller's stream.
                LoadLines(reader.ReadToEnd().Replace(Environment.NewLine, "\n").Split('\n'));
            }
        }

        /// <summary>
        ///     Liest VDI-Daten aus einem Stream asynchron
        /// </summary>
        /// <param name="stream"></param>
        public void LoadAsync(Stream stream)
        {
            LoadAsyncTemplate(() =>
            {
                using (var reader = new StreamReader(stream, Encoding.GetEncoding("iso-8859-1")))
                {
                    var lines = reader.ReadToEnd().Replace(Environment.NewLine, "\n").Split('\n');
                    var records = CreateRecordsFromVdi3805Lines(lines);

                    lock (_records)
                    {
                        foreach (var record in records)
                        {
                            _records.Add(record);
                        }
                    }
                }
            });
        }

        /// <summary>
        ///     Liest VDI-Daten aus mehreren Dateien asynchron
        /// </summary>
        /// <param name="filenames"></param>
        public void LoadAsync(string[] filenames)
        {
            LoadAsyncTemplate(() =>
            {
                foreach (var filename in filenames)
                {
                    // Each file goes through CreateRecordsFromFile, which adds the file name to
                    // any error; a failing file stops the rest of the list.
                    CreateRecordsFromFile(filename);
                }
            });
        }

        private void CreateRecordsFromFile(string filename)
        {
            try
            {
                var lines = File.ReadAllLines(filename, Encoding.GetEncoding("iso-8859-1"));
                var records = CreateRecordsFromVdi3805Lines(lines);

                lock (_records)
                {
                    foreach (var record in records)
                    {
                        _records.Add(record);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Vdi3805Exception($"Fehler beim Lesen der VDI-Records aus Datei '{filename}': {ex.Message}", ex);
            }
        }

        /// <summary>
        ///     Lädt VDI-Datensätze asynchron
        /// </summary>
        /// <param name="lines"></param>
        public void LoadLinesAsync(string[] lines)
        {
            LoadAsyncTemplate(() =>
            {
                var records = CreateRecordsFromVdi3805Lines(lines);

                lock (_records)
                {
                    foreach (var record in records)
                    {
                        _records.Add(record);
                    }
                }
            });
        }

        /// <summary>
        /// Runs action on a new task and registers it in _loaddingTasks; the continuation reports
        /// the outcome, removes the task and raises PropertyChanged for Records.
        /// </summary>
        private void LoadAsyncTemplate(Action action)
        {
            // With a synchronization context, for example a UI thread, the continuation and its
            // events run on that context; otherwise they run on the current scheduler.
            var uiThread = SynchronizationContext.Current != null ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Current;
            var loadingTask = new Task(action);

            loadingTask.ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    // Faults are not rethrown; only the base exception's message reaches
                    // LoadingError.
                    OnError(null, t.Exception.GetBaseException().Message);
                }
                else
                {
                    OnLoaded();
                }
                lock (_loaddingTasks)
                {
                    _loaddingTasks.Remove(loadingTask);
                }
                OnPropertyChanged(nameof(Records));
            }, uiThread);
            // The task is added before Start, so its continuation can never try to remove it
            // before it is in the list.
            lock (_loaddingTasks)
            {
                _loaddingTasks.Add(loadingTask);
            }
            loadingTask.Start();
        }

        /// <summary>
        /// Synchronous: parses all lines before adding any, then raises Loaded but not
        /// PropertyChanged.
        /// </summary>
        public void LoadLines(IEnumerable<string> lines)
        {
            var records = CreateRecordsFromVdi3805Lines(lines);

            lock (_records)
            {
                foreach (var record in records)
                {
                    _records.Add(record);
                }
            }

            OnLoaded();
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event EventHandler Loaded;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     Erstellt den Vorlaufdatensatz
        /// </summary>
        /// <returns></returns>
        public Vorlaufdatensatz CreateVorlaufdatensatz()
        {
            // Looks up the type registered as Vorlaufdatensatz under Satzart 010 and adds the new
            // record as a top-level entry.
            var result = CreateRecord<Vorlaufdatensatz>("010");

            lock (_records)
            {
                _records.Add(result);
            }

            return result;
        }

        public void SaveToFile(string filename)
        {
            var lines = new List<string>();

            // Reading Records waits for pending async loads; every top-level record contributes
            // the lines from its GetText.
            foreach (var vdiRecord in Records)
            {
                lines.AddRange(vdiRecord.GetText());
            }

            File.WriteAllLines(filename, lines, Encoding.GetEncoding("iso-8859-1"));

            lines.Clear();
        }

        public void SaveCryptedFile(string filename)
        {
            var lines = new List<string>();

            foreach (var vdiRecord in Records)
            {
                lines.AddRange(vdiRecord.GetText());
            }

            // Joined with '\n' so that LoadCryptedFile's split restores the same lines.
            var content = string.Join("\n", lines);

            var encrypted = Encrypt(content);

            File.WriteAllBytes(filename, encrypted);

            lines.Clear();
        }

        /// <summary>
        ///     Entfernt alle geladenen Sätze
        /// </summary>
        public void Clear()
        {
            // Waits for running loads first, so none of them adds records after the list is
            // cleared.
            Task[] tasks;
            lock (_loaddingTasks)
            {
                tasks = _loaddingTasks.ToArray();
            }
            Task.WaitAll(tasks);
            lock (_records)
            {
                _records.Clear();
            }
        }

        /// <summary>
        ///     Verschiebt einen Datensatz
        /// </summary>
        /// <param name="record"></param>
        public void MoveUp(Vdi3805Record record)
        {
            lock (_records)
            {
                // Moves a record one place up only when the neighbour above has the same Satzart;
                // for example, in [010, 100, 100] the third record swaps with the second, while
                // the second stays because 010 differs.
                var index = _records.IndexOf(record);
                if (index > 0)
                {
                    if (_records[index - 1].Satzart == record.Satzart)
                    {
                        _records.Remove(record);
                        _records.Insert(index - 1, record);
                    }
                }
            }
        }

        /// <summary>
        ///     Verschiebt einen Datensatz
        /// </summary>
        /// <param name="record"></param>
        public void MoveDown(Vdi3805Record record)
        {
            lock (_records)
            {
                var index = _records.IndexOf(record);
                // After Remove the list shifts left, so Insert at index + 1 lands after the former
                // neighbour: [a, b, c] with a moved gives [b, a, c], provided b has a's Satzart.
                if (index < _records.Count - 1)
                {
                    if (_records[index + 1].Satzart == record.Satzart)
                    {
                        _records.Remove(record);
                        _records.Insert(index + 1, record);
                    }
                }
            }
        }

        private string Decrypt(byte[] source)
        {
            using (var alg = new TripleDESCryptoServiceProvider())
            {
                var decryptor = alg.CreateDecryptor(Encoding.UTF8.GetBytes(Key), Encoding.UTF8.GetBytes(IV));

                using (var ms = new MemoryStream())
                {
                    var cryptoStream = new CryptoStream(ms, decryptor, CryptoStreamMode.Write);
                    cryptoStream.Write(source, 0, source.Length);
                    // FlushFinalBlock processes the last block and its padding; without it the
                    // final bytes would be missing from ms.
                    cryptoStream.FlushFinalBlock();
                    cryptoStream.Close();

                    // Decoded as UTF-8 to match Encrypt, unlike the ISO-8859-1 used for plain
                    // files.
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }

        private byte[] Encrypt(string source)
        {
            using (var alg = new TripleDESCryptoServiceProvider())
            {
                var encrypter = alg.CreateEncryptor(Encoding.UTF8.GetBytes(Key), Encoding.UTF8.GetBytes(IV));

                var bytes = Encoding.UTF8.GetBytes(source);

                using (var ms = new MemoryStream())
                {
                    var cryptoStream = new CryptoStream(ms, encrypter, CryptoStreamMode.Write);
                    cryptoStream.Write(bytes, 0, bytes.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoStream.Close();

                    return ms.ToArray();
                }
            }
        }

        protected virtual void OnLoaded()
        {
            Loaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Parses lines into record trees and returns only the roots without touching _records;
        /// blattNummer selects which Blatt's record types are tried, until a Vorlaufdatensatz line
        /// supplies a new number.
        /// </summary>
        public IEnumerable<Vdi3805Record> CreateRecordsFromVdi3805Lines(IEnumerable<string> lines, int blattNummer = 1)
        {
            Vdi3805Record currentRecord = null;
            var result = new List<Vdi3805Record>();
            var index = 0;
            foreach (var line in lines)
            {
                // index counts every line, skipped ones too, so the 1-based number in error
                // messages matches the input line.
                index++;
                try
                {
                    var splitted = (line).Split(';');
                    // Lines without any ';', such as empty lines, are skipped; the first field is
                    // the Satzart.
                    if (splitted.Length > 1)
                    {
                        var satzArt = splitted[0];
                        var newRecord = CreateRecord(blattNummer, satzArt, line);

                        if (newRecord is Vorlaufdatensatz vorlaufDatensatz)
                        {
                            blattNummer = vorlaufDatensatz.BlattNummer;
                        }

                        // The first parsed record becomes a root whatever its ParentId.
                        if (currentRecord == null)
                        {
                            result.Add(newRecord);
                            currentRecord = newRecord;
                        }
                        else
                        {
                            var lastFoundRecord = currentRecord;

                            // A record with a ParentId is attached to the nearest record, on the
                            // path from the last record up to its root, whose Satzart equals that
                            // ParentId. Trace with A (no parent), B (parent A), C (parent B) and
                            // lines A, B, C, B: A is a root, B goes under A, C goes under B, and
                            // the last B climbs ParentRecord links from C to B to A and is added
                            // under A.
                            if (!string.IsNullOrEmpty(newRecord.RecordInformation?.ParentId))
                            {
                                while (newRecord.RecordInformation.ParentId != currentRecord.Satzart && currentRecord.ParentRecord != null)
                                {
                                    currentRecord = currentRecord.ParentRecord;
                                }

                                // When no ancestor matches, the record is attached to the record
                                // read just before it.
                                if (newRecord.RecordInformation.ParentId != currentRecord.Satzart && currentRecord.ParentRecord == null)
                                {
                                    currentRecord = lastFoundRecord;
                                }

                                currentRecord.AddSubRecord(newRecord);
                            }
                            else
                            {
                                // Records without a ParentId, including an UnknownRecord whose
                                // information is null, become roots.
                                result.Add(newRecord);
                            }

                            // The new record is where the next line starts its parent search.
                            currentRecord = newRecord;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure aborts the whole parse; the line number and the inner message go
                    // into the Vdi3805Exception.
                    throw new Vdi3805Exception(string.Format(Resources.Vdi3805Library_ReadRecord_Fehler_beim_verarbeiten_von_Zeile, index, ex.Message), ex);
                }
            }

            return result;
        }

        /// <summary>
        ///     Löscht zu einem RecordType alle Datensätze
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public void DeleteRecordsFromType<T>() where T : Vdi3805Record
        {
            // Matches come from each top-level record's GetFlattenSubRecords and are copied to an
            // array first, so detaching them from their ParentRecord does not change the sequence
            // being enumerated.
            var records = Records.SelectMany(r => r.GetFlattenSubRecords()).OfType<T>().ToArray();

            foreach (var record in records)
            {
                record.ParentRecord.RemoveSubRecord(record);
            }

            GC.Collect();
        }

        internal T CreateRecord<T>() where T : Vdi3805Record
        {
            // Single throws unless exactly one registration has this record type.
            var satzArt = RecordInformation.Single(ri => ri.RecordType == typeof(T)).SatzArt;
            return CreateRecord<T>(satzArt);
        }

        internal T CreateRecord<T>(string satzArt) where T : Vdi3805Record
        {
            // Returns null when the type is not registered under this Satzart.
            var recordInformation = RecordInformation.FirstOrDefault(t => t.RecordType == typeof(T) && t.SatzArt == satzArt);
            if (recordInformation == null)
            {
                return null;
            }

            // Record types need a constructor taking the library, the line text and the record
            // information; new records get an empty line, and Satzart is set afterwards.
            var result = (T)Activator.CreateInstance(recordInformation.RecordType, this, string.Empty, recordInformation);
            result.Satzart = satzArt;

            return result;
        }

        internal Vdi3805Record CreateRecord(int blattNummer, string satzArt, string line)
        {
            // Tries the current Blatt first, then Blatt 1, so Blatt 1 types serve lines that
            // another Blatt does not define itself; an unregistered Satzart gives an UnknownRecord
            // without record information.
            VdiRecordInformation recordInformation = RecordInformation.FirstOrDefault(t => t.BlattNummer == blattNummer && t.SatzArt == satzArt) ??
                                                     RecordInformation.FirstOrDefault(t => t.BlattNummer == 1 && t.SatzArt == satzArt);

            return recordInformation != null ? (Vdi3805Record)Activator.CreateInstance(recordInformation.RecordType, this, line, recordInformation) : new UnknownRecord(this, line, null);
        }
    }
}
