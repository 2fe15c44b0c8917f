/*
 * Interface for a named parameter mapping whose settings are keyed by labeling type;
 * ParameterMappingConfiguration copies mappings through Clone and matches them by DisplayName.
 */
using System.Collections.Generic;
using Talrovel.Labeling.Data.Types;

namespace Talrovel.Labeling.Data;

public interface IParameterMapping
{
    string DisplayName { get; set; }
    void Assign(IParameterMapping other);
    IParameterMapping Clone();
    void ClearAll();
    List<ParameterMappingSetting> GetParameterMappingSettings();
    ParameterMappingSetting GetParameterMappingSetting(string beschriftungsTyp);
    void StoreParameterMappingSetting(string beschriftungsTyp, ParameterMappingSetting setting);
    void SaveToFile(string filename);
}
