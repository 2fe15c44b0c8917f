/*
 * Serializable option holding the target level of a vertical move, which defaults to zero length.
 */
using System.Runtime.Serialization;
using Talrovel.Core.CadApi;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    [DataContract]
    public class SmartMoveZOptions
    {
        public SmartMoveZOptions()
        {
            InitValues();
        }

        /// <summary>
        /// Das eigentliche Ziel-Level.
        /// </summary>
        [DataMember]
        public Level Level { get; set; }


        #region Convinience Member
        private void InitValues()
        {
            Level = new Level(Länge.Zero);
        }
        /// <summary>
        /// DataContract deserialization skips the constructor, so this hook sets the zero default
        /// before stored members are read, and it remains when Level is absent from the data.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            InitValues();
        }
        #endregion
    }

}
