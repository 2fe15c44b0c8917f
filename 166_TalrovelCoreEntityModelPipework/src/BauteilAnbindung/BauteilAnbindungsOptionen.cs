/*
 * Holds the serializable options for connecting components: the chosen drinking-water and
 * waste-water connection types, a valve flag and a maximum connection distance. The constructor
 * and the deserialization hook both call InitValues, so new and deserialized instances start from
 * the same defaults. The two Available lists are not serialized and are rebuilt from the enum
 * values on every read.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Talrovel.Common;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    [DataContract]
    public class BauteilAnbindungsOptionen
    {
        /// <summary>
        /// Copied into MaxDistanceInCm by InitValues, so options start with a 200 cm limit.
        /// </summary>
        private const int DefaultAnbindungsDistanceInCm = 200;

        public BauteilAnbindungsOptionen()
        {
            InitValues();
        }

        [DataMember]
        public bool IsVolumenstromRegulierventil { get; set; }
        public IEnumerable<SpAnbindeTypTrinkwasser> AvailableAnbindeTypenTrinkwasser => EnumHelper.GetValues<SpAnbindeTypTrinkwasser>();
        public IEnumerable<SpAnbindeTypAbwasser> AvailableAnbindeTypenAbwasser => EnumHelper.GetValues<SpAnbindeTypAbwasser>();
        [DataMember]
        public SpAnbindeTypTrinkwasser SelectedAnbindeTypTrinkwasser { get; set; }
        [DataMember]
        public SpAnbindeTypAbwasser SelectedAnbindeTypAbwasser { get; set; }
        [DataMember]
        public double MaxDistanceInCm { get; set; }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this sets the defaults first;
        /// members in the stored data then overwrite them, and any missing member keeps its
        /// default.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            InitValues();
        }

        private void InitValues()
        {
            MaxDistanceInCm = DefaultAnbindungsDistanceInCm;
            SelectedAnbindeTypTrinkwasser = SpAnbindeTypTrinkwasser.Thermotrenner;
            SelectedAnbindeTypAbwasser = SpAnbindeTypAbwasser.Fasen45;
        }
    }
}
