/*
 * Exposes report-model methods to the report designer as functions. The constructor scans the
 * model's runtime type for public methods carrying ReportMethodAttribute and adds one
 * DesignerFunction per method to the ListLabel instance. On evaluation the handler finds the
 * method again by name and invokes it on the same model with the engine's arguments.
 */
using System.Linq;
using System.Reflection;
using evrilix.Reporting;
using evrilix.Reporting.DesignerExtensions;
using Talrovel.Printing.Contracts;

namespace Talrovel.Printing.ListAndLabel.Services;

internal class FunctionHandler
{
    private readonly ListLabel _listLabel;
    private readonly object _reportModel;

    public FunctionHandler(ListLabel listLabel, object reportModel)
    {
        _listLabel = listLabel;
        _reportModel = reportModel;
        AddFunctions();
    }

    private void AddFunctions()
    {
        var methods = _reportModel.GetType().GetMethods().Where(m => m.GetCustomAttributes().OfType<ReportMethodAttribute>().Any());
        foreach (var method in methods)
        {
            var parms = method.GetParameters();
            // Minimum and maximum both equal the parameter count, so a method (bool, double)
            // returning string needs exactly two arguments: Parameter1 Bool, Parameter2 Double,
            // result String.
            var function = new DesignerFunction
            {
                FunctionName = method.Name,
                GroupName = "Talrovel",
                MinimalParameters = parms.Length,
                MaximumParameters = parms.Length,
                ResultType = GetParamType(method.ReturnType)
            };
            if (parms.Length > 0) function.Parameter1.Type = GetParamType(parms[0].ParameterType);
            if (parms.Length > 1) function.Parameter2.Type = GetParamType(parms[1].ParameterType);
            if (parms.Length > 2) function.Parameter3.Type = GetParamType(parms[2].ParameterType);
            if (parms.Length > 3) function.Parameter4.Type = GetParamType(parms[3].ParameterType);
            function.EvaluateFunction += Function_EvaluateFunction;
            _listLabel.DesignerFunctions.Add(function);
        }
    }

    private void Function_EvaluateFunction(object sender, EvaluateFunctionEventArgs e)
    {
        var method = _reportModel.GetType().GetMethod(e.FunctionName);

        // Take keeps only as many argument slots as the engine reports, so the array passed to
        // Invoke matches the method's parameter count.
        var parms = new[] { e.Parameter1, e.Parameter2, e.Parameter3, e.Parameter4 }
            .Take(e.Parameters);

        var  result = method.Invoke(_reportModel, [.. parms]);
        e.ResultValue = result;
    }

    /// <summary>
    /// Types are matched exactly, so int, decimal and any other unlisted type map to
    /// LlParamType.All.
    /// </summary>
    private LlParamType GetParamType(System.Type type)
    {
        if (type == typeof(nint))
            return LlParamType.Drawing;
        if (type == typeof(bool))
            return LlParamType.Bool;
        if (type == typeof(System.DateTime))
            return LlParamType.Date;
        if (type == typeof(System.Double))
            return LlParamType.Double;
        if (type == typeof(string))
            return LlParamType.String;
        return LlParamType.All;
    }

}
