namespace Talrovel.ProjectDataStore
{
    /// <summary>
    /// Loads and saves the project data store in a folder, through the persistence providers
    /// registered for its types.
    /// </summary>
    public interface IProjectDataStorePersistence
    {
        void Load(string directory);

        void Save(string directory);
    }
}
