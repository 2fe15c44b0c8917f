/*
 * Serializable route options with a single level and a set of levels; only the single level gets a
 * default.
 */
using System.Runtime.Serialization; 
using Talrovel.Core.CadApi; 
using Talrovel.Common.Domaintypes.Geometrie;
 
namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung 
{
    [DataContract] 
    public class TrassenOptionen 
    { 
        public TrassenOptionen() 
        { 
            InitValues();
        } 


        [DataMember] 
        public Level Level { get; set; } 

        [DataMember]
        public Levels Levels { get; set; }


        #region Convinience Member 
        private void InitValues() 
        { 
            // Levels gets no default, so it stays null unless it is set or present in the
            // serialized data.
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
