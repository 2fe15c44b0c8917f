/*
 * Supplies a variable environment whose dictionary starts empty, created once and returned on
 * every read.
 */
using System.Collections.Generic;
using Talrovel.Printing.Contracts.Variables;

namespace Talrovel.Printing.ListAndLabel.Services;

public class EmptyVariablenEnvironmentProvider : IVariableEnvironmentProvider
{
    public VariableEnvironment CurrentEnvironment { get; } =
        new(new Dictionary<string, string>());
}
