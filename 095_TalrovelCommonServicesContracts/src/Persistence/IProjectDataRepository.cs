namespace Talrovel.Common.Services.Contracts.Persistence
{
    /// <summary>
    /// Die Daten des aktiven Projekts; fallen auf die Benutzerdaten zurück.
    /// </summary>
    public interface IProjectDataRepository : IObjectRepository
    {
    }
}
