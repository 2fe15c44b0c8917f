// Stand-in for the List & Label reporting engine class ListLabel (evrilix.ListLabel30). The real
// engine, its designer, printer output and previewer are not rebuilt: this class keeps what the
// suite hands it (data provider, variables, options) and does the least that lets the callers run.
// Export writes the data it was given as plain text to the target file (a preview or WYSIWYG
// export also to the ".LL" page file beside it), Design writes a layout file listing the data's fields when the
// file does not exist yet, and Print sends nothing to a printer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using evrilix.Reporting.DataProviders;
using evrilix.Reporting.DesignerExtensions;

namespace evrilix.Reporting
{
    public class ListLabel : IDisposable
    {
        public ListLabel()
        {
            Core = new LlCore { Owner = this };
        }

        public string LicensingInfo { get; set; }

        public LlAutoMasterMode AutoMasterMode { get; set; }

        /// <summary>The report's data: an <see cref="IDataProvider"/>.</summary>
        public object DataSource { get; set; }

        /// <summary>Name of the main table of the data source.</summary>
        public string DataMember { get; set; }

        /// <summary>Layout file used when a call names none.</summary>
        public string AutoProjectFile { get; set; }

        public DesignerWorkspace DesignerWorkspace { get; } = new DesignerWorkspace();

        public LlDictionary Dictionary { get; } = new LlDictionary();

        public LlCore Core { get; }

        public ProjectParameterCollection ProjectParameters { get; } = new ProjectParameterCollection();

        public VariableCollection Variables { get; } = new VariableCollection();

        public DesignerFunctionCollection DesignerFunctions { get; } = new DesignerFunctionCollection();

        public IDataProvider GetDataProvider()
        {
            return DataSource as IDataProvider;
        }

        public void Design(LlProject project)
        {
            Design(string.Empty, project, AutoProjectFile, false);
        }

        public void Design(string title, LlProject project, string projectFile)
        {
            Design(title, project, projectFile, false);
        }

        /// <summary>
        /// Writes a layout file naming the variables and table fields when <paramref name="projectFile"/>
        /// does not exist yet; an existing layout stays as it is.
        /// </summary>
        public void Design(string title, LlProject project, string projectFile, bool readOnly)
        {
            ThrowIfAborted();
            if (string.IsNullOrEmpty(projectFile) || File.Exists(projectFile))
            {
                return;
            }
            var text = new StringBuilder();
            text.AppendLine("[Layout] " + project);
            foreach (var variable in Variables)
            {
                text.AppendLine("Variable " + variable.Name);
            }
            var provider = GetDataProvider();
            if (provider != null)
            {
                foreach (var table in provider.Tables)
                {
                    var schema = table.SchemaRow ?? table.Rows.FirstOrDefault();
                    foreach (var column in schema?.Columns ?? Enumerable.Empty<ITableColumn>())
                    {
                        text.AppendLine("Field " + table.TableName + "." + column.ColumnName);
                    }
                }
            }
            var directory = Path.GetDirectoryName(Path.GetFullPath(projectFile));
            Directory.CreateDirectory(directory);
            File.WriteAllText(projectFile, text.ToString());
        }

        /// <summary>No printer is driven: only a requested abort is reported.</summary>
        public void Print(LlProject project, string projectFile)
        {
            ThrowIfAborted();
        }

        /// <summary>
        /// Writes the variables and the rows of the main table (with their child tables) to the
        /// export path; a preview export, or any export with ExportWYSIWYG set, also writes them to
        /// the page file "&lt;name&gt;.LL" beside it.
        /// </summary>
        public void Export(ExportConfiguration configuration)
        {
            ThrowIfAborted();
            var text = new StringBuilder();
            text.AppendLine("[Report] " + Path.GetFileName(configuration.ProjectFile ?? AutoProjectFile ?? string.Empty));
            foreach (var variable in Variables)
            {
                text.AppendLine(variable.Name + " = " + Format(variable.Value));
            }
            var provider = GetDataProvider();
            if (provider != null)
            {
                var tables = provider.Tables.Where(t => t.TableName == DataMember).ToList();
                if (tables.Count == 0)
                {
                    tables = provider.Tables.Where(t => provider.Relations.All(r => r.ChildTableName != t.TableName)).ToList();
                }
                foreach (var table in tables)
                {
                    WriteTable(provider, table, text, 0);
                }
            }
            var directory = Path.GetDirectoryName(Path.GetFullPath(configuration.ExportPath));
            Directory.CreateDirectory(directory);
            File.WriteAllText(configuration.ExportPath, text.ToString());
            if (configuration.ExportTarget == LlExportTarget.Prv || Core.GetOption(LlOption.ExportWYSIWYG) == 1)
            {
                File.WriteAllText(Path.Combine(directory, Path.ChangeExtension(Path.GetFileNameWithoutExtension(configuration.ExportPath), "LL")), text.ToString());
            }
        }

        private static void WriteTable(IDataProvider provider, ITable table, StringBuilder text, int depth)
        {
            var indent = new string(' ', depth * 2);
            text.AppendLine(indent + "[" + table.TableName + "]");
            foreach (var row in table.Rows)
            {
                text.AppendLine(indent + string.Join("; ", row.Columns.Select(c => c.ColumnName + "=" + Format(c.Content))));
                foreach (var relation in provider.Relations.Where(r => r.ParentTableName == row.TableName))
                {
                    var child = row.GetChildTable(relation);
                    if (child != null)
                    {
                        WriteTable(provider, child, text, depth + 1);
                    }
                }
            }
        }

        private static string Format(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private void ThrowIfAborted()
        {
            if (Core.IsAborted)
            {
                throw new LL_User_Aborted_Exception();
            }
        }

        public void Dispose()
        {
        }
    }

    public class LlCore
    {
        private readonly Dictionary<LlOption, int> _options = new Dictionary<LlOption, int>();

        internal bool IsAborted { get; private set; }

        internal int GetOption(LlOption option)
        {
            return _options.TryGetValue(option, out var value) ? value : 0;
        }

        public void LlSetOption(LlOption option, int value)
        {
            _options[option] = value;
        }

        /// <summary>Aborts the running (or next) print or export with <see cref="LL_User_Aborted_Exception"/>.</summary>
        public void LlPrintAbort()
        {
            IsAborted = true;
        }

        internal ListLabel Owner { get; set; }

        public LlFieldType LlGetVariableType(string name)
        {
            var value = Owner?.Variables.FirstOrDefault(v => v.Name == name)?.Value;
            switch (value)
            {
                case bool _: return LlFieldType.Boolean;
                case int _: case long _: case short _: return LlFieldType.Numeric_Integer;
                case double _: case float _: case decimal _: return LlFieldType.Numeric;
                case DateTime _: return LlFieldType.Date;
                case System.Drawing.Image _: return LlFieldType.Drawing;
                default: return LlFieldType.Text;
            }
        }
    }

    public class DesignerWorkspace
    {
        public List<int> DesignerLanguages { get; } = new List<int>();
    }

    public class LlDictionary
    {
        public StaticTextCollection StaticTexts { get; } = new StaticTextCollection();
    }

    public class StaticTextCollection
    {
        private readonly Dictionary<Tuple<string, int>, string> _texts = new Dictionary<Tuple<string, int>, string>();

        public void Add(string key, string value, int lcid)
        {
            _texts[Tuple.Create(key, lcid)] = value;
        }
    }

    public class ProjectParameter
    {
        public string Value { get; set; }
    }

    public class ProjectParameterCollection
    {
        private readonly Dictionary<LlProjectParameter, ProjectParameter> _parameters = new Dictionary<LlProjectParameter, ProjectParameter>();

        public ProjectParameter this[LlProjectParameter parameter]
        {
            get
            {
                if (!_parameters.TryGetValue(parameter, out var value))
                {
                    _parameters[parameter] = value = new ProjectParameter();
                }
                return value;
            }
        }
    }

    public class Variable
    {
        public Variable(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }

    public class VariableCollection : IEnumerable<Variable>
    {
        private readonly List<Variable> _variables = new List<Variable>();

        /// <summary>A variable added again under the same name replaces the earlier value.</summary>
        public void Add(string name, object value)
        {
            _variables.RemoveAll(v => v.Name == name);
            _variables.Add(new Variable(name, value));
        }

        public IEnumerator<Variable> GetEnumerator()
        {
            return _variables.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class DesignerFunctionCollection : List<DesignerFunction>
    {
    }

    /// <summary>Where and how a report is exported.</summary>
    public class ExportConfiguration
    {
        public ExportConfiguration(LlExportTarget exportTarget, string exportPath, string projectFile)
        {
            ExportTarget = exportTarget;
            ExportPath = exportPath;
            ProjectFile = projectFile;
        }

        public LlExportTarget ExportTarget { get; }

        public string ExportPath { get; }

        public string ProjectFile { get; }

        /// <summary>The stand-in opens no viewer for the result.</summary>
        public bool ShowResult { get; set; }
    }

    /// <summary>A file of report pages: pages of other files can be appended, and it can be copied out.</summary>
    public class PreviewFile : IDisposable
    {
        private readonly bool _deleteOnDispose;

        public PreviewFile(string filename, bool deleteOnDispose)
        {
            Filename = filename;
            _deleteOnDispose = deleteOnDispose;
        }

        public string Filename { get; }

        public void Append(PreviewFile other)
        {
            File.AppendAllText(Filename, File.ReadAllText(other.Filename));
        }

        public void ConvertTo(string filename)
        {
            File.Copy(Filename, filename, true);
        }

        public void Dispose()
        {
            if (_deleteOnDispose && File.Exists(Filename))
            {
                File.Delete(Filename);
            }
        }
    }

    public class ListLabelException : Exception
    {
        public ListLabelException()
        {
        }

        public ListLabelException(string message) : base(message)
        {
        }
    }

    /// <summary>The user (or the suite through LlPrintAbort) aborted designer, print or export.</summary>
    public class LL_User_Aborted_Exception : ListLabelException
    {
        public LL_User_Aborted_Exception() : base("Abbruch durch den Benutzer")
        {
        }
    }

    public class LL_BadDatabaseStructure_Exception : ListLabelException
    {
        public LL_BadDatabaseStructure_Exception(string message) : base(message)
        {
        }
    }
}

namespace evrilix.Reporting.DesignerExtensions
{
    /// <summary>A function that the report layout may call; the suite evaluates it.</summary>
    public class DesignerFunction
    {
        public string FunctionName { get; set; }

        public string GroupName { get; set; }

        public int MinimalParameters { get; set; }

        public int MaximumParameters { get; set; }

        public LlParamType ResultType { get; set; }

        public DesignerFunctionParameter Parameter1 { get; } = new DesignerFunctionParameter();

        public DesignerFunctionParameter Parameter2 { get; } = new DesignerFunctionParameter();

        public DesignerFunctionParameter Parameter3 { get; } = new DesignerFunctionParameter();

        public DesignerFunctionParameter Parameter4 { get; } = new DesignerFunctionParameter();

        public event EventHandler<EvaluateFunctionEventArgs> EvaluateFunction;
    }

    public class DesignerFunctionParameter
    {
        public LlParamType Type { get; set; }
    }

    public class EvaluateFunctionEventArgs : EventArgs
    {
        public EvaluateFunctionEventArgs(string functionName, object[] arguments)
        {
            FunctionName = functionName;
            Parameters = arguments.Length;
            Parameter1 = arguments.Length > 0 ? arguments[0] : null;
            Parameter2 = arguments.Length > 1 ? arguments[1] : null;
            Parameter3 = arguments.Length > 2 ? arguments[2] : null;
            Parameter4 = arguments.Length > 3 ? arguments[3] : null;
        }

        public string FunctionName { get; }

        public int Parameters { get; }

        public object Parameter1 { get; }

        public object Parameter2 { get; }

        public object Parameter3 { get; }

        public object Parameter4 { get; }

        public object ResultValue { get; set; }
    }
}
