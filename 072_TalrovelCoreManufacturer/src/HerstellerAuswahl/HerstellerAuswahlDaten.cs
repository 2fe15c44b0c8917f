/*
 * Data contract for one manufacturer selection entry, read and written by DataContractSerializer.
 * ErlaubteHersteller holds the manufacturer ids that the entry permits.
 */
using System.Runtime.Serialization;

namespace Talrovel.Core.Manufacturer.HerstellerAuswahl
{
    [DataContract]
    public class HerstellerAuswahlDaten
    {
        [DataMember]
        public string HerstellerId { get; set; }
        [DataMember]
        public string HerstellerDisplayName { get; set; }

        /// <summary>
        /// With EmitDefaultValue false, a null image file name is left out of the serialized XML
        /// entirely.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string HerstellerBildDatei { get; set; }

        [DataMember]
        public string HerstellerParams { get; set; }

        [DataMember]
        public string[] ErlaubteHersteller { get; set; }


        public override string ToString()
        {
            return HerstellerDisplayName;
        }
    }
}
