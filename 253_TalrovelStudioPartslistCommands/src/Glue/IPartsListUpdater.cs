namespace Talrovel.Studio.Partslist.Glue
{
    /// <summary>
    /// What a trade's document hands to the parts list commands: whether its parts list can be brought up to date and
    /// already stands in a file, and the save that writes it.
    /// </summary>
    public interface IPartsListUpdater
    {
        bool CanUpdate { get; }

        bool ExistsPartsListFile { get; }

        void Save();
    }
}
