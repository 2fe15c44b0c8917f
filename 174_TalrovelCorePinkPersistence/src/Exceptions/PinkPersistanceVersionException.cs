/*
 * Persistence error that stores two semantic versions next to the message: the version being
 * loaded and the map's version. The more specific version errors derive from it.
 */
namespace Talrovel.Core.PinkPersistence.Exceptions
{
    public class PinkPersistanceVersionException : PinkPersistanceException
    {
        public SemanticVersion VersionToLoad { get; }
        public SemanticVersion PinkMapVersion { get; }

        public PinkPersistanceVersionException(SemanticVersion versionToLoad, SemanticVersion pinkMapVersion, string message) : base(message)
        {
            VersionToLoad = versionToLoad;
            PinkMapVersion = pinkMapVersion;
        }
    }
}
