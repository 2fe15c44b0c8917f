/*
 * Variant of SmartPipeOptions that sets the connection distance limit of its AnbindungsOptionen to
 * 0, both when it is constructed and when it is deserialized.
 */
using System.Runtime.Serialization;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    [DataContract]
    public class MagicLineOptions : SmartPipeOptions
    {
        public MagicLineOptions()
        {
            InitValues();
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            InitValues();
        }

        /// <summary>
        /// Dereferences AnbindungsOptionen, so the base must have created it before this runs.
        /// </summary>
        protected virtual void InitValues()
        {
            AnbindungsOptionen.MaxDistanceInCm = 0;
        }
        
    }
}
