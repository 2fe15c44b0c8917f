namespace Talrovel.Common.PinkPersistence.Exceptions
{
    /// <summary>
    /// Ausnahme, welche bei einer nicht unterstützten Version einer PinkMap ausgelöst wird.
    /// </summary>
    public class PinkPersistanceVersionException : PinkPersistanceException
    {
        /// <summary>
        /// Gibt die zu ladende Version zurück.
        /// </summary>
        public SemanticVersion VersionToLoad { get; }

        /// <summary>
        /// Gibt die aktuelle Version der PinkMap zurück.
        /// </summary>
        public SemanticVersion PinkMapVersion { get; }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PinkPersistanceVersionException" /> Klasse.
        /// </summary>
        /// <param name="versionToLoad">Die zu ladende Version.</param>
        /// <param name="pinkMapVersion">Die Version der zu ladenden Version.</param>
        /// <param name="message">Die Ausnahmebeschreibung</param>
        public PinkPersistanceVersionException(SemanticVersion versionToLoad, SemanticVersion pinkMapVersion, string message)
            : base(message)
        {
            // Both versions are stored as passed in; null is not rejected here.
            this.VersionToLoad = versionToLoad;
            this.PinkMapVersion = pinkMapVersion;
        }
    }
}
