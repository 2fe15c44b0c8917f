/*
 * Imports a ParameterList into a TeilstreckenModell and returns a sequence of strings; the
 * interface is visible only inside this assembly.
 */
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Api.ComponentParameter;
using System.Collections.Generic;

namespace Talrovel.Core.Dpni.Implementation.Shared.Parameter
{
    internal interface IComponentParameterImporter
    {
        IEnumerable<string> Import(TeilstreckenModell teilstreckenModell, ParameterList parameterList);
    }
}
