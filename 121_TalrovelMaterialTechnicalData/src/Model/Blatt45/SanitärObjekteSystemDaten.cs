/*
 * Groups one named system's sanitary objects and floor backflow stops into two separate lists.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt45
{
    using System.Collections.Generic;

    public class SanitärObjekteSystemDaten : SystemDaten
    {
        /// <summary>
        /// Both lists are null until assigned, because neither has an initializer.
        /// </summary>
        public List<SanitärObjektDaten> SanitärObjekte { get; set; }

        public List<BodenRückstauVerschlussDaten> BodenRückstauVerschlussDaten { get; set; }
    }
}
