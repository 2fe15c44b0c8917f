/*
 * Writes the public methods of DitaTextFactory that take parameters to dita.csv on the desktop.
 * Each method or overload gets one line: its name followed by each parameter name, with every
 * field ending in ';'.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Talrovel.Messages.Services;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Engine.Commands.Hidden;

/// <summary>
/// Mit dieser Methode kann ein csv der DitaMethoden erstellt werden
/// </summary>
[CommandRegistration("ExportDitaTextMethods", Hidden = true)]
class ExportDitaTextMethodsCommand : StudioCommand
{
    public override void ExecuteNonInteractive()
    {
        List<string> result = new List<string>();
        // GetMethods also returns public methods inherited from object, so any of those that take
        // parameters are listed as well.
        MethodInfo[] methods = typeof(DitaTextFactory).GetMethods();
        foreach (MethodInfo method in methods)
        {
            ParameterInfo[] parameters = method.GetParameters();
            if (parameters.Any())
            {
                var line = method.Name + ";";
                foreach (ParameterInfo parameter in parameters)
                {
                    line += parameter.Name + ";";
                }

                result.Add(line);
            }
        }

        var targetFileOrFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "dita.csv");
        File.WriteAllLines(targetFileOrFolder, result);
    }
}
