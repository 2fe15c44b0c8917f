using System.IO;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Persistence;

namespace Talrovel.Common.Services.Persistence
{
    /// <summary>
    /// Die Benutzerdaten, mit den Anwendungsdaten als ParentRepository.
    /// </summary>
    public class UserDataRepository : ObjectRepository, IUserDataRepository
    {
        private static UserDataRepository _defaultInstance;

        public UserDataRepository(string fileName)
            : base(fileName)
        {
        }

        /// <summary>
        /// Die Benutzerdaten der Standardinstallation für Aufrufer ohne Studio (CAD-Funktionen), angelegt wie im StudioEngine:
        /// UserDataRepository.xml im Benutzerkonfigurationsordner über ApplicationDataRepository.xml in ProgramData.
        /// </summary>
        public static UserDataRepository GetDefaultInstance()
        {
            if (_defaultInstance == null)
            {
                var installations = Installations.GetDefaultInstance(true);
                _defaultInstance = new UserDataRepository(Path.Combine(installations.GetUserConfigurationDirectory(), "UserDataRepository.xml"))
                                   {
                                       ParentRepository = new ApplicationDataRepository(Path.Combine(installations.GetProgramDataPath(), "ApplicationDataRepository.xml"))
                                   };
            }
            return _defaultInstance;
        }
    }
}
