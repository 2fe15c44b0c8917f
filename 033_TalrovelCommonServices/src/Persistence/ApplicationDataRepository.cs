using Talrovel.Common.Services.Contracts.Persistence;

namespace Talrovel.Common.Services.Persistence
{
    /// <summary>
    /// Die Anwendungsdaten (ProgramData), der Default der Benutzerdaten.
    /// </summary>
    public class ApplicationDataRepository : ObjectRepository, IApplicationDataRepository
    {
        public ApplicationDataRepository(string fileName)
            : base(fileName)
        {
        }
    }
}
