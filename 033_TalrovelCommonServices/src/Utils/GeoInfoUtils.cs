/*
 * Hands callers one shared GeoInfoRepository, created the first time Singleton is read and reused
 * afterwards.
 */
using Talrovel.GeoInfoRepository;

namespace Talrovel.Common.Services.Utils
{
    /// <summary>
    /// Helper clase para acceder al objeto Repository estático.
    /// </summary>
    public class GeoInfoUtils
    {
        private static GeoInfoRepository.GeoInfoRepository _singleton;
        
        /// <summary>
        /// Acceso a la instancia Singelton del repositorio para acceso a GEO.
        /// </summary>
        public static GeoInfoRepository.GeoInfoRepository Singleton
        {
            // The assignment inside ?? stores the first new instance, so later reads skip
            // construction and return it.
            get => _singleton ?? (_singleton = new GeoInfoRepository.GeoInfoRepository());
        }
    }
}
