/*
 * Groups one named system's pressure maintenance products into three lists, one for each concrete
 * subtype of DruckhalteEinrichtungDaten.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt43
{
    using System.Collections.Generic;

    public class DruckhalteEinrichtungSystemDaten : SystemDaten
    {
       /// <summary>
       /// None of the three lists has an initializer, so each is null until assigned.
       /// </summary>
       public List<MembranAusdehnungsGefäßDaten> MembranAusdehnungsGefäßDaten { get; set; }

        public List<DruckhalteStationDaten> DruckhalteStationDaten { get; set; }

        public List<VakuumtankDaten> VakuumtankDaten { get; set; }
    }
}
