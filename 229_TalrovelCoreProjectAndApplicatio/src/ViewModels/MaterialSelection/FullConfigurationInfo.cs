/*
 * Pairs a deserialized material configuration with the folder it was loaded from. ToString joins
 * its lines as "Label: Text" separated by commas, so lines (A, 1) and (B, 2) give "A: 1, B: 2".
 */
using System.Linq;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.MaterialSelection
{
    public class FullConfigurationInfo
    {
        public MaterialConfigurationInfo Info { get; }
        public string ConfigDirectory { get; }

        public FullConfigurationInfo(MaterialConfigurationInfo info, string configDirectory)
        {
            Info = info;
            ConfigDirectory = configDirectory;
        }

        public override string ToString()
        {
            return string.Join(", ", Info.Lines.Select(l => l.Label + ": " + l.Text));
        }
    }
}
