namespace Talrovel.Common.PinkPersistence.Exceptions
{
    /// <summary>
    /// Ausnahme, welche ausgelöst wird, wenn in die angegebene Version nicht migriert werden kann.
    /// </summary>
    public class CannotMigrateToPinkMapVersionException : PinkPersistanceVersionException
    {
        /// <summary>
        /// Gibt die die maximale Version an, auf welche initial migriert werden kann.
        /// </summary>
        public SemanticVersion MaxMigrationVersion { get; }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="CannotMigrateToPinkMapVersionException" /> Klasse.
        /// </summary>
        /// <param name="maxMigrationVersion">Die Version des Eingabedokumentes.</param>
        /// <param name="versionToLoad">Die Version auf welche migriert werden soll.</param>
        /// <param name="pinkMapVersion">Die aktuelle Version der PinkMap.</param>
        /// <param name="message">Die Ausnahmebeschreibung.</param>
        public CannotMigrateToPinkMapVersionException(SemanticVersion maxMigrationVersion, SemanticVersion versionToLoad, SemanticVersion pinkMapVersion, string message) : base(versionToLoad, pinkMapVersion, message)
        {
            // Kept apart from VersionToLoad so a caller can report how far a migration would
            // reach.
            MaxMigrationVersion = maxMigrationVersion;
        }
    }
}
