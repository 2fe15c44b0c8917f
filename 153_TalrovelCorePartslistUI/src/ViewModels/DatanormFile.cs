/*
 * Holds a display name and a file name as plain settable text.
 */
namespace Talrovel.Core.Partslist.UI.ViewModels
{
    public class DatanormFile
    {
        public string DisplayName { get; set; }
        public string FileName { get; set; }
    }
}
