namespace Talrovel.ProjectDataStore
{
    /// <summary>
    /// The data of a project or document, one record per type and key (null or empty for the single
    /// record of a type).
    /// </summary>
    public interface IProjectDataStore
    {
        /// <summary>The record, made with its parameterless constructor and stored when there is none yet.</summary>
        T GetOrCreateItem<T>(string key = null) where T : new();

        /// <summary>The record.</summary>
        /// <exception cref="System.Collections.Generic.KeyNotFoundException">There is no such record.</exception>
        T GetItem<T>(string key = null);

        void SetItem<T>(T item, string key = null);

        bool Contains<T>(string key = null);
    }
}
