/*
 * Version error that also records a maximum migration version, set by whoever throws it, next to
 * the version to load and the map version.
 */
namespace Talrovel.Core.PinkPersistence.Exceptions
{
    public class CannotMigrateToPinkMapVersionException : PinkPersistanceVersionException
    {
        public SemanticVersion MaxMigrationVersion { get; }

        public CannotMigrateToPinkMapVersionException(SemanticVersion maxMigrationVersion, SemanticVersion versionToLoad, SemanticVersion pinkMapVersion, string message) : base(versionToLoad, pinkMapVersion, message)
        {
            MaxMigrationVersion = maxMigrationVersion;
        }
    }
}
