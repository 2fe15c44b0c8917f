namespace Talrovel.Common.Services.Contracts.Persistence
{
    /// <summary>
    /// Die Benutzerdaten; fallen auf die Anwendungsdaten zurück.
    /// </summary>
    public interface IUserDataRepository : IObjectRepository
    {
    }
}
