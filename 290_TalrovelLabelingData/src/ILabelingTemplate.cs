/*
 * Interface for a named labeling template whose settings are keyed by labeling type; the
 * configuration classes rely on Clone and DisplayName.
 */
using System.Collections.Generic;
using Talrovel.Labeling.Data.Types;

namespace Talrovel.Labeling.Data;

public interface ILabelingTemplate
{
    string DisplayName { get; set; }
    void Assign(ILabelingTemplate other);
    ILabelingTemplate Clone();
    IEnumerable<LabelingSetting> GetLabelingSettings();
    LabelingSetting GetLabelingSetting(string beschriftungsTyp);
    void StoreLabelingSetting(string beschriftungsTyp, LabelingSetting setting);
    void SaveToFile(string filename);
}
