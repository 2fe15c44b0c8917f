/*
 * Builds a VerteilerAdapter from a Datanorm link and a Blatt 32 distributor record, and returns it
 * typed as its ProduktAdapter base.
 */
using Talrovel.Common.Domaintypes;


namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt32
{
    public class VerteilerAdapterFactory
    {
        /// <summary>
        /// Erstellt ein <see cref="VerteilerAdapter"/>
        /// </summary>
        public ProduktAdapter<VDI3805.Blatt32.Records.VerteilerGrunddaten> CreateAdapter(DatanormLink datanormLink, VDI3805.Blatt32.Records.VerteilerGrunddaten bauteilGrunddaten)
        {
            
            var adapter = new VerteilerAdapter(datanormLink, bauteilGrunddaten);        
            return adapter;
        }
    }
}
