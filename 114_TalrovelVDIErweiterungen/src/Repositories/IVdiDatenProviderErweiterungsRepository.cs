using Talrovel.VDIErweiterungen.Model;

namespace Talrovel.VDIErweiterungen.Repositories
{
    public interface IVdiDatenProviderErweiterungsRepository
    {
        /// <summary>
        /// Gibt die zusammengeführten Erweiterungsdaten eines Herstellers zu einem Blatt zurück,
        /// oder null, wenn es keine gibt.
        /// </summary>
        BlattErweiterungsDaten GetBlattErweiterungsDaten(string herstellerId, int blattNummer);
    }
}
