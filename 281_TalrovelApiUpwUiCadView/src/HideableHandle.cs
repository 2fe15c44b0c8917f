namespace Talrovel.Api.Upw.Ui
{
    /// <summary>
    /// One drawing handle that can be shown or hidden, listed under a group (a trade, or the areas) and a subgroup
    /// (a medium, or a room type).
    /// </summary>
    public class HideableHandle
    {
        public HideableHandle(string group, string subGroup, string handle)
        {
            Group = group;
            SubGroup = subGroup;
            Handle = handle;
        }

        public string Group { get; }
        public string SubGroup { get; }
        public string Handle { get; }
    }
}
