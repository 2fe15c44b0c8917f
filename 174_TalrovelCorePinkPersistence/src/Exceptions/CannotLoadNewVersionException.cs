/*
 * Version error that adds nothing to its base class; it passes both versions and the message
 * straight through.
 */
namespace Talrovel.Core.PinkPersistence.Exceptions
{
    public class CannotLoadNewVersionException : PinkPersistanceVersionException
    {
        public CannotLoadNewVersionException(SemanticVersion versionToLoad, SemanticVersion pinkMapVersion, string message) : base(versionToLoad, pinkMapVersion, message)
        {
        }
    }
}
