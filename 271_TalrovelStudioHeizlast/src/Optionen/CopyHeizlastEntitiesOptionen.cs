/*
 * Data-contract options used when copying Heizlast entities; ErhoeheRaumNummer is nullable, so an
 * absent value stays distinct from zero.
 */
using System.Runtime.Serialization;

namespace Talrovel.Studio.Heizlast.Optionen
{
    [DataContract]
    public class CopyHeizlastEntitiesOptionen
    {
        [DataMember]
        public double? ErhoeheRaumNummer { get; set; }
        [DataMember]
        public string CurrentGebaeudeEinheit { get; set; }
        [DataMember]
        public string CurrentUValueBoden { get; set; }
        [DataMember]
        public string CurrentUValueDecke { get; set; }
    }
}
