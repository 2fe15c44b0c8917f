/*
 * Serializable options for connecting components by pipe: connection options per trade, a level,
 * and whether the start object's layer is used, with defaults set both on construction and before
 * deserialization.
 */
using System.Runtime.Serialization; 
using Talrovel.Core.CadApi; 
using Talrovel.Common.Domaintypes.Geometrie;
 
namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung 
{ 
    [DataContract] 
    public class SmartPipeOptions 
    { 
        public SmartPipeOptions() 
        { 
            InitValues(); 
        }

        /// <summary>
        /// Die jeweiligen Anbinde-Optionen für die einzelnen Fachgewerke.
        /// </summary>
        [DataMember]
        public BauteilAnbindungsOptionen AnbindungsOptionen { get; set; }

        /// <summary>
        /// Not marked as a data member, so it is not serialized and reads false after
        /// deserialization.
        /// </summary>
        public bool IstErdVerlegt { get; set; }

        [DataMember]
        public bool UseLayerFromStartObject { get; set; }

        [DataMember]
        public Level Level { get; set; }


        #region Convinience Member 
        private void InitValues() 
        { 
            AnbindungsOptionen = new BauteilAnbindungsOptionen(); 
            UseLayerFromStartObject = true;
            Level = new Level(Länge.Zero);
        } 
        [OnDeserializing] 
        private void OnDeserializing(StreamingContext c) 
        { 
            InitValues(); 
        } 
        #endregion 
    } 
}
