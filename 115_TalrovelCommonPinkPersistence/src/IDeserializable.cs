namespace Talrovel.Common.PinkPersistence
{
    /// <summary>
    /// Deserialisierungsfunktionalität für serialisierte Objekte.
    /// </summary>
    public interface IDeserializable
    {
        /// <summary>
        /// Ereignis, welches nach der Deserialisierung aufgerufen wird.
        /// </summary>
        void OnDeserialize();
    }
}
