using Talrovel.Common.Services.Contracts.Persistence;

namespace Talrovel.Common.Services.Persistence
{
    /// <summary>
    /// Die Daten des Projekts (Projektdatei + ".storage"), mit den Benutzerdaten als ParentRepository.
    /// </summary>
    public class ProjectDataRepository : ObjectRepository, IProjectDataRepository
    {
        public ProjectDataRepository(string fileName)
            : base(fileName)
        {
        }
    }
}
