/*
 * Immutable pair of a drawing file name and a display label, both set once in the constructor.
 */
namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators.Wizard
{
    public class DrawingInfo
    {
        public DrawingInfo(string fileName, string label)
        {
            FileName = fileName;
            Label = label;
        }

        public string FileName { get; }
        public string Label { get; }
    }
}
