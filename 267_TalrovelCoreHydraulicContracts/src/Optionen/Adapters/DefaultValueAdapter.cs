/*
 * Supplies default values for property keys from a BauteilEigenschaftenOptionen instance, with a
 * second variant that supplies none. Callers ask by key string, and only the two key constants
 * defined on BauteilEigenschaftenOptionen yield a value.
 */
using Talrovel.Common.Data;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Contracts.Optionen.Adapters
{
    public class DefaultValueAdapter: IDefaultValueProvider
    {
        private readonly BauteilEigenschaftenOptionen _bauteilEigenschaftenOptionen;

        public DefaultValueAdapter(BauteilEigenschaftenOptionen bauteilEigenschaftenOptionen)
        {
            _bauteilEigenschaftenOptionen = bauteilEigenschaftenOptionen;
        }

        public object GetDefaultValue(string key)
        {
            // Matching uses the exact, case-sensitive constant strings; any other key, including
            // null, falls to the default branch and returns null.
            switch (key)
            {
                case BauteilEigenschaftenOptionen.AusstattungsMusterIdKey:
                    return _bauteilEigenschaftenOptionen.AusstattungsMusterId;
                case BauteilEigenschaftenOptionen.VorwandSystemIdKey:
                    return _bauteilEigenschaftenOptionen.VorwandSystemId;
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Returns null for every key, for use where no component option defaults exist.
    /// </summary>
    public class EmptyDefaultValueAdapter: IDefaultValueProvider
    {
        public object GetDefaultValue(string key)
        {
            return null;
        }
    }
}
