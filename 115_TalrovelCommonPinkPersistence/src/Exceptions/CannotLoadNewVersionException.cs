namespace Talrovel.Common.PinkPersistence.Exceptions
{
    /// <summary>
    /// Ausnahme, welche ausgelöst wird, wenn eine zu ladende Version noch nicht implementiert ist.
    /// </summary>
    public class CannotLoadNewVersionException : PinkPersistanceVersionException
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="CannotLoadNewVersionException" /> Klasse.
        /// </summary>
        /// <param name="versionToLoad">Die zu ladende Version.</param>
        /// <param name="pinkMapVersion">Die Version der zu ladenden Pinkmap.</param>
        /// <param name="message">Die Ausnahmebeschreibung</param>
        public CannotLoadNewVersionException(SemanticVersion versionToLoad, SemanticVersion pinkMapVersion, string message)
            : base(versionToLoad, pinkMapVersion, message)
        {
        }
    }
}
