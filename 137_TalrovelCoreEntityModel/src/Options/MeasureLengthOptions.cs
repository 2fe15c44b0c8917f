/*
 * DataContract options with one flag; the serializer does not run constructors, so OnDeserializing
 * resets the flag to false before members are read.
 */
using System.Runtime.Serialization;

namespace Talrovel.Core.EntityModel.Options
{
    [DataContract()]
    public class MeasureLengthOptions
    {
        public MeasureLengthOptions()
        {
            InitValues();
        }

        [DataMember()]
        public bool NurInZeichnungsebeneMessen { get; set; }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            InitValues();
        }

        private void InitValues()
        {
            NurInZeichnungsebeneMessen = false;
        }
    }
}
