/*
 * Host example standing in for PowerShell (not the real engine): it does the host's part for the
 * CalHydra module. Import finds the cmdlets of the module assembly by their Cmdlet attribute, Run
 * looks a command up by its Verb-Noun name, binds named parameters (text to enum values as
 * PowerShell converts them), binds each pipeline object to the ValueFromPipeline parameter (to an
 * array parameter as an array of one), checks the mandatory ones and invokes the cmdlet once per
 * input record.
 *
 * Main runs a short session, as this script would in PowerShell:
 *   Import-Module Talrovel.CalHydra.PowerShell.dll
 *   $calHydra = Start-CalHydra
 *   $calHydra | Open-CalHydraDemoNetwork
 *   $result = $calHydra | Get-CalHydraCalculationResult -Trade PotableWater
 *   Save-CalHydraCalculationResult -CalculationResult $result -Filename result.xml
 *   $calHydra | Exit-CalHydra
 * With a port as first argument it attaches to a CalHydra already listening on that port of this
 * machine instead of starting one. With a module file and a command, e.g.
 * "Talrovel.Dli.PowerShell.dll Get-TalrovelLicense", it imports that module and runs the command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using Talrovel.Api.CalHydra.Rpc;
using Talrovel.CalHydra.PowerShell;

namespace CalHydraPowerShellHost
{
    public class PowerShellHost
    {
        private readonly Dictionary<string, Type> _commands = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        public void Import(Assembly module)
        {
            foreach (var type in module.GetExportedTypes().Where(t => typeof(Cmdlet).IsAssignableFrom(t)))
            {
                var cmdlet = type.GetCustomAttribute<CmdletAttribute>();
                if (cmdlet != null)
                {
                    _commands[$"{cmdlet.VerbName}-{cmdlet.NounName}"] = type;
                }
            }
        }

        public IEnumerable<string> Commands => _commands.Keys;

        public object[] Run(string command, IDictionary<string, object> parameters = null, params object[] pipelineInput)
        {
            if (!_commands.TryGetValue(command, out var type))
            {
                throw new InvalidOperationException($"The term '{command}' is not recognized as a cmdlet.");
            }

            var output = new List<object>();
            var records = pipelineInput.Length == 0 ? new object[] { null } : pipelineInput;
            foreach (var record in records)
            {
                var cmdlet = (Cmdlet)Activator.CreateInstance(type);
                var bound = new HashSet<PropertyInfo>();
                foreach (var parameter in parameters ?? new Dictionary<string, object>())
                {
                    var property = Parameters(type).SingleOrDefault(p => string.Equals(p.Name, parameter.Key, StringComparison.OrdinalIgnoreCase))
                                   ?? throw new ArgumentException($"A parameter cannot be found that matches parameter name '{parameter.Key}'.");
                    property.SetValue(cmdlet, Convert(parameter.Value, property.PropertyType));
                    bound.Add(property);
                }

                if (record != null)
                {
                    var property = Parameters(type).FirstOrDefault(p => p.GetCustomAttribute<ParameterAttribute>().ValueFromPipeline
                                                                        && !bound.Contains(p) && (p.PropertyType.IsInstanceOfType(record)
                                                                            || p.PropertyType.IsArray && p.PropertyType.GetElementType().IsInstanceOfType(record)))
                                   ?? throw new ArgumentException($"The input object cannot be bound to any parameters of '{command}'.");
                    property.SetValue(cmdlet, property.PropertyType.IsInstanceOfType(record) ? record : ToArray(record, property.PropertyType.GetElementType()));
                    bound.Add(property);
                }

                var missing = Parameters(type).FirstOrDefault(p => p.GetCustomAttribute<ParameterAttribute>().Mandatory && !bound.Contains(p));
                if (missing != null)
                {
                    throw new ArgumentException($"Cannot process command '{command}' because the mandatory parameter '{missing.Name}' is missing.");
                }

                output.AddRange(cmdlet.Invoke().Cast<object>());
            }

            return output.ToArray();
        }

        private static IEnumerable<PropertyInfo> Parameters(Type type) =>
            type.GetProperties().Where(p => p.GetCustomAttribute<ParameterAttribute>() != null);

        // A single pipeline object binds to an array parameter as an array of one, as PowerShell does.
        private static Array ToArray(object record, Type elementType)
        {
            var array = Array.CreateInstance(elementType, 1);
            array.SetValue(record, 0);
            return array;
        }

        private static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }

            return type.IsEnum ? Enum.Parse(type, value.ToString(), true) : System.Convert.ChangeType(value, type);
        }

        public static int Main(string[] args)
        {
            var host = new PowerShellHost();
            host.Import(typeof(PsCalHydraContainer).Assembly);
            if (args.Length > 1 && args[0].EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
            {
                // Another module: import it and run its parameterless command, listed as PowerShell would.
                host.Import(Assembly.LoadFrom(args[0]));
                foreach (var output in host.Run(args[1]))
                    Console.WriteLine(string.Join(Environment.NewLine, output.GetType().GetProperties().Select(p => $"{p.Name,-17}: {p.GetValue(output)}")) + Environment.NewLine);
                return 0;
            }


            var calHydra = args.Length > 0
                ? new PsCalHydraContainer(new CalHydraRpcProxy(int.Parse(args[0])))
                : (PsCalHydraContainer)host.Run("Start-CalHydra").SingleOrDefault();
            if (calHydra?.CalHydraApplication == null)
            {
                Console.Error.WriteLine("CalHydra was not started.");
                return 1;
            }

            Console.WriteLine($"CalHydra {calHydra.Version}, running: {calHydra.CalHydraRunning}");
            host.Run("Open-CalHydraDemoNetwork", null, calHydra);
            var result = host.Run("Get-CalHydraCalculationResult", new Dictionary<string, object> { ["Trade"] = "PotableWater" }, calHydra).Single();
            if (result != null)
            {
                host.Run("Save-CalHydraCalculationResult", new Dictionary<string, object> { ["CalculationResult"] = result, ["Filename"] = "result.xml" });
                Console.WriteLine("Calculation result written to result.xml");
            }

            host.Run("Exit-CalHydra", null, calHydra);
            return 0;
        }
    }
}
