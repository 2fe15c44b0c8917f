/*
 * Data-contract options with a wall distance of 5 cm and selected connection and valve items.
 * OnDeserializing resets the distance to 5 because field initializers do not run during
 * data-contract deserialization.
 */
using System.Runtime.Serialization;
using Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper;

namespace Talrovel.Studio.Heizlast.Optionen
{
    [DataContract]
    public class CreateHeizflaechenZuordnungOptionen
    {
        [DataMember]
        public double AbstandWandCm = 5;
        [DataMember]
        public AnschlussArtItem SelectedHeizkoerperAnschlussArtItem;
        [DataMember]
        public VentilPositionItem SelectedHeizkoerperVentilPositionItem;

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            AbstandWandCm = 5;
        }
    }
}
