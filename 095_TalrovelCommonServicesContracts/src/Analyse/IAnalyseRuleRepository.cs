/*
 * Supplies the available analysis rules as IAnalyseRegel instances through GetRules.
 */
using System.Collections.Generic;

namespace Talrovel.Common.Services.Contracts.Analyse
{
    public interface IAnalyseRuleRepository
    {
        IEnumerable<IAnalyseRegel> GetRules();
    }
}
