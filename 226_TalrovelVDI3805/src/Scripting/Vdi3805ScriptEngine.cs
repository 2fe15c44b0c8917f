/*
 * Turns a user's C# expression into a compiled object and runs it against a record.
 * SolveExpression first hooks assembly resolution, then calls CompileExpression and executes the
 * cached IScriptTemplate instance. CompileExpression reads an embedded template and puts the
 * expression and the record's full type name into it. It compiles the result in memory with
 * CodeDom, referencing this library and every assembly the record's library has loaded. It then
 * keeps the one exported type that implements IScriptTemplate. The compiled instance is reused
 * until a record of another type is passed.
 */
using Talrovel.VDI3805.Records;
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Talrovel.VDI3805.Scripting
{
    public class Vdi3805ScriptEngine
    {
        private readonly string _expression;

        /// <summary>
        /// This is the record type the current compiled instance was built for, and it is the cache
        /// key for recompiling.
        /// </summary>
        private Type? _recordType;

        private IScriptTemplate? _compiledExpression;

        public Vdi3805ScriptEngine(string expression)
        {
            _expression = expression;
        }

        /// <summary>
        /// For an empty expression nothing is compiled, so the result is null.
        /// </summary>
        public object? SolveExpression(Vdi3805Record record)
        {
            // The compiled code is loaded in memory and has no file location to resolve its
            // references from. While the handler is attached, those names are satisfied from
            // assemblies that are already loaded. The finally block detaches it, so repeated calls
            // do not pile up handlers.
            AppDomain.CurrentDomain.AssemblyResolve += OnCurrentDomainAssemblyResolve;

            try
            {
                CompileExpression(record);

                return _compiledExpression?.Execute(record);
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= OnCurrentDomainAssemblyResolve;
            }
        }

        private static Assembly? OnCurrentDomainAssemblyResolve(object? sender, ResolveEventArgs args)
        {
            // Matches on the full assembly name, ignoring case, and returns null when nothing
            // loaded matches. A null lets the runtime's normal resolution failure take place.
            return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(assembly => assembly.FullName.Equals(args.Name, StringComparison.OrdinalIgnoreCase));
        }

        private void CompileExpression(Vdi3805Record record)
        {
            // Compilation is skipped when the record has the same type as the last compiled one. A
            // second call with another record of the same type reuses the instance.
            if (_expression != string.Empty && _recordType != record.GetType())
            {
                string templateText;

                using (Stream? templateStream = GetType().Assembly.GetManifestResourceStream("Talrovel.VDI3805.Scripting.ScriptTemplate.txt"))
                {
                    // Reads the template as ISO-8859-1 (Latin-1), so non-ASCII characters in the
                    // template keep their meaning.
                    using var reader = new StreamReader(templateStream, Encoding.GetEncoding("iso-8859-1"));

                    templateText = reader.ReadToEnd();
                }

                // The expression is pasted in as text, so its syntax errors show up as compiler
                // errors in the template code.
                string templateCode = templateText.Replace("%EXPRESSION%", _expression);
                templateCode = templateCode.Replace("%RECORDTYPE%", record.GetType().FullName);

                var compilerParameters = new CompilerParameters
                {
                    GenerateExecutable = false,
                    GenerateInMemory = true
                };
                compilerParameters.ReferencedAssemblies.Add("System.dll");
                compilerParameters.ReferencedAssemblies.Add("System.Core.dll");
                compilerParameters.ReferencedAssemblies.Add("netstandard.dll");
                // The compiled template refers to this library's record types, so this assembly
                // must be referenced by its file location.
                compilerParameters.ReferencedAssemblies.Add(GetType().Assembly.Location);

                // Adds the assemblies that hold the record types the library has loaded, so that
                // the record type named in the template can be resolved.
                foreach (Assembly loadedAssembly in record.Vdi3805Library.LoadedVdi3805Assemblies)
                {
                    compilerParameters.ReferencedAssemblies.Add(loadedAssembly.Location);
                }

                using CodeDomProvider codeProvider = CodeDomProvider.CreateProvider("C#");
                CompilerResults compilerResults = codeProvider.CompileAssemblyFromSource(compilerParameters, templateCode);

                if (compilerResults.Errors.Count == 0)
                {
                    var compiledAssembly = compilerResults.CompiledAssembly;

                    var exportedTypes = compiledAssembly.GetExportedTypes();
                    // Single throws unless exactly one exported type implements IScriptTemplate.
                    Type exportedType = exportedTypes.Single(t => t.GetInterface("IScriptTemplate") != null);

                    _compiledExpression = (IScriptTemplate?)compiledAssembly.CreateInstance(exportedType.FullName);

                    _recordType = record.GetType();
                }
                else
                {
                    // The exception raised carries the text of the first compiler error.
                    foreach (CompilerError compilerError in compilerResults.Errors)
                    {
                        throw new Exception(compilerError.ErrorText);
                    }
                }
            }
        }
    }
}
