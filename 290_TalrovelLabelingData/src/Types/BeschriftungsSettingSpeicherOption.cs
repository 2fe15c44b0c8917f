/*
 * Read-only pairing of a display name with the labeling type names it affects; the array is stored
 * as passed.
 */
namespace Talrovel.Labeling.Data.Types
{
    public class BeschriftungsSettingSpeicherOption
    {
        public BeschriftungsSettingSpeicherOption(string displayName, string[] betroffeneBeschriftungsTypen)
        {
            DisplayName = displayName;
            BetroffeneBeschriftungsTypen = betroffeneBeschriftungsTypen;
        }

        public string DisplayName { get; }
        public string[] BetroffeneBeschriftungsTypen { get; }
    }
}
