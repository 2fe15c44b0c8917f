/*
 * Mapping error that also reports, through NumberOfMappingsFound, how many mappings matched; it
 * offers no constructor that takes an inner exception.
 */
namespace Talrovel.Core.IronPersistence.Exceptions
{
    public class IronPersistenceMappingException : IronPersistenceException
    {
        public IronPersistenceMappingException(string message, int numberOfMappingsFound) : base(message)
        {
            NumberOfMappingsFound = numberOfMappingsFound;
        }

        public int NumberOfMappingsFound { get; }
    }
}
