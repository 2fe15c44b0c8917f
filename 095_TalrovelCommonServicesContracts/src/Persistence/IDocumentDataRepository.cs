namespace Talrovel.Common.Services.Contracts.Persistence
{
    /// <summary>
    /// Die Daten eines Dokuments (z.B. die Optionen eines Gewerks), nach Id abgelegt.
    /// </summary>
    public interface IDocumentDataRepository : IDataRepository
    {
    }
}
