/*
 * Adds the factory pre-pressure to the shared pressure maintenance data for a membrane expansion
 * vessel.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt43
{
    using Talrovel.Common.Domaintypes.Thermodynamik;

    public class MembranAusdehnungsGefäßDaten : DruckhalteEinrichtungDaten
    {
        public Druck WerkseitigerVordruck { get; set; }
    }
}
