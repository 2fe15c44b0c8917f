namespace Talrovel.Common.Services.Contracts.Persistence
{
    /// <summary>
    /// Die Anwendungsdaten (für alle Benutzer gleich, ProgramData).
    /// </summary>
    public interface IApplicationDataRepository : IObjectRepository
    {
    }
}
