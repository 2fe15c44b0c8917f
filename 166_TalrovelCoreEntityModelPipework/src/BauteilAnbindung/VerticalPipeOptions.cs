/*
 * Serializable options for vertical pipes: a set of levels and whether the start object's layer is
 * used, which defaults to true.
 */
using System.Runtime.Serialization;
using Talrovel.Core.CadApi;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    [DataContract]
    public class VerticalPipeOptions
    {
        public VerticalPipeOptions()
        {
            InitValues();
        }
        [DataMember]
        public Levels Levels { get; set; }

        [DataMember]
        public bool UseLayerFromStartObject { get; set; }


        #region Convinience Member
        private void InitValues()
        {
            UseLayerFromStartObject = true;
        }
        /// <summary>
        /// Rerunning the defaults here keeps the flag true when it is absent from the data.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            InitValues();
        }
        #endregion
    }
}
