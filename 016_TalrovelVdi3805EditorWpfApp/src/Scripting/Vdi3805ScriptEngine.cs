/*
 * Compiles a C# expression into an in-memory assembly by putting it and the record's type name
 * into an embedded template, then runs it on a record through IScriptTemplate. The compiled
 * instance is cached per record type, so repeated calls with records of the same type reuse it.
 * While compiling and executing, an assembly-resolve handler maps load requests onto assemblies
 * already loaded in the domain.
 */
using Talrovel.VDI3805;
using Talrovel.VDI3805.Records;
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Talrovel.Vdi3805.Editor.WpfApp.Scripting
{
    public class Vdi3805ScriptEngine
    {
        /// <summary>
        /// Record type the cached script was compiled for; it is null until the first successful
        /// compile, so the first call with a non-empty expression compiles.
        /// </summary>
        private Type _recordType;
        private readonly string _expression;
        private IScriptTemplate _compiledExpression;

        public Vdi3805ScriptEngine(string expression)
        {
            _expression = expression;
        }

        public object SolveExpression(Vdi3805Record record)
        {
            // The handler is attached only while compiling and executing, and it is detached in
            // finally even if either step throws.
            AppDomain.CurrentDomain.AssemblyResolve += OnCurrentDomainAssemblyResolve;

            try
            {
                CompileExpression(record);

                // This is null when the expression is empty and nothing was compiled.
                return _compiledExpression?.Execute(record);
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= OnCurrentDomainAssemblyResolve;
            }
        }

        private void CompileExpression(Vdi3805Record record)
        {
            // Compiles only when the record type differs from the last successful compile. For
            // example, two calls with records of one type compile once, and a third call with
            // another type compiles again and replaces the cache.
            if (_expression != string.Empty && (_recordType != record.GetType()))
            {
                string sourceCode;

                using (var resource = GetType().Assembly.GetManifestResourceStream(@"Talrovel.VDI3805.Scripting.ScriptTemplate.txt"))
                using (var reader = new StreamReader(resource, Encoding.GetEncoding(@"iso-8859-1")))
                {
                    sourceCode = reader.ReadToEnd();
                }

                // Placeholders are replaced as plain text, so the expression goes into the source
                // verbatim.
                sourceCode = sourceCode.Replace("%EXPRESSION%", _expression);
                sourceCode = sourceCode.Replace("%RECORDTYPE%", record.GetType().FullName);

                var parameters = new CompilerParameters
                {
                    GenerateExecutable = false,
                    GenerateInMemory = true
                };

                parameters.ReferencedAssemblies.Add(@"System.dll");
                parameters.ReferencedAssemblies.Add(@"System.Core.dll");
                parameters.ReferencedAssemblies.Add(GetType().Assembly.Location);

                // The script can then use the record types from every assembly the record's
                // library has loaded.
                foreach (Assembly assembly in record.Vdi3805Library.LoadedVdi3805Assemblies)
                {
                    parameters.ReferencedAssemblies.Add(assembly.Location);
                }

                using var provider = CodeDomProvider.CreateProvider(@"C#");
                var results = provider.CompileAssemblyFromSource(parameters, sourceCode);

                if (results.Errors.Count == 0)
                {
                    var scriptAssembly = results.CompiledAssembly;
                    // Single throws unless exactly one exported type implements an interface named
                    // IScriptTemplate.
                    var scriptType = scriptAssembly.GetExportedTypes().Single(t => t.GetInterface(@"IScriptTemplate") != null);
                    _compiledExpression = (IScriptTemplate)scriptAssembly.CreateInstance(scriptType.FullName);
                    // This is set only after success, so a failed compile is tried again on the
                    // next call.
                    _recordType = record.GetType();
                }
                else
                {
                    // The throw leaves on the first iteration, so only the first compiler error's
                    // text is reported.
                    foreach (CompilerError error in results.Errors)
                    {
                        throw new Exception(error.ErrorText);
                    }
                }
            }
        }

        private static Assembly OnCurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Compares full names case-insensitively and returns null when no loaded assembly
            // matches.
            return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(assembly => assembly.FullName.Equals(args.Name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
