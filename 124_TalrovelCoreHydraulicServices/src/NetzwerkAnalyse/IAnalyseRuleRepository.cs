/*
 * Contract for a source that lists the available analysis rules.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse
{
    public interface IAnalyseRuleRepository
    {
        IEnumerable<IAnalyseRegel> GetRules();
    }
}
