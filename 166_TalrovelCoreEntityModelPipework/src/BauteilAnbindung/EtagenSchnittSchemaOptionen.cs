/*
 * Holds the serializable settings for a floor section scheme: the range of floor numbers, default
 * storey height, slab thickness, floor build-up and width, a reference floor with its height, a
 * flag for roof and ground, and the list of floors. The constructor sets nothing, so a new
 * instance has a null floor list and zero values until InitValues is called. The deserialization
 * hook calls InitValues, so stored members overwrite defaults and missing ones keep them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    [DataContract]
    public class EtagenSchnittSchemaOptionen
    {
        public EtagenSchnittSchemaOptionen()
        {
            
        }

        [DataMember]
        public List<EtagenSchnittFloor> EtagenSchnittFloors { get; set; }
        [DataMember]
        public int UntersteEtagenNummer { get; set; }
        [DataMember]
        public int ObersteEtagenNummer { get; set; }
        [DataMember]
        public double DefaultGeschossHöhe { get; set; }
        [DataMember]
        public double DefaultDeckenStärke { get; set; }
        [DataMember]
        public double DefaultFußbodenaufbau { get; set; }
        [DataMember]
        public double DefaultEtagenBreite { get; set; }
        [DataMember]
        public int ReferenzEtagenNummer { get; set; }
        [DataMember]
        public double ReferenzEtagenHöhe { get; set; }
        [DataMember]
        public bool DachUndErdreichErzeugen { get; set; }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            InitValues();
        }

        public void InitValues()
        {
            // Default range from -1 to 3 matches the floors 1.UG to 3.OG in the list below; the
            // list also holds Dach at 4 and Erdreich at -2, outside this range.
            UntersteEtagenNummer = -1;
            ObersteEtagenNummer = 3;
            DefaultGeschossHöhe = 2.8;
            DefaultDeckenStärke = 0.2;
            DefaultFußbodenaufbau = 0.1;
            DefaultEtagenBreite = 20;
            ReferenzEtagenNummer = 0;
            ReferenzEtagenHöhe = 0;
            DachUndErdreichErzeugen = true;
            // Must come after the default values above, because the entries read
            // DefaultGeschossHöhe, DefaultDeckenStärke and DefaultFußbodenaufbau; built earlier
            // they would get zeros. Entries run from the top, Nr 4, down to Nr -2. The roof has no
            // storey height or slab thickness, and the ground has only a slab thickness. Each call
            // replaces the whole list.
            EtagenSchnittFloors = new List<EtagenSchnittFloor>()
            {
                new (4, "Dach", null, null, DefaultFußbodenaufbau),
                new (3, "3.OG", DefaultGeschossHöhe, DefaultDeckenStärke, DefaultFußbodenaufbau),
                new (2, "2.OG", DefaultGeschossHöhe, DefaultDeckenStärke, DefaultFußbodenaufbau),
                new (1, "1.OG", DefaultGeschossHöhe, DefaultDeckenStärke, DefaultFußbodenaufbau),
                new (0, "EG", DefaultGeschossHöhe, DefaultDeckenStärke, DefaultFußbodenaufbau),
                new (-1, "1.UG", DefaultGeschossHöhe, DefaultDeckenStärke, DefaultFußbodenaufbau),
                new (-2, "Erdreich", null, DefaultDeckenStärke, null)
            };
        }
    }

    /// <summary>
    /// One floor of the scheme; a null height, thickness or build-up means that value does not
    /// apply to that floor.
    /// </summary>
    [DataContract]
    public class EtagenSchnittFloor
    {
        public EtagenSchnittFloor(int nr, string bezeichnung, double? geschossHöhe, double? deckenstärke, double? fußbodenaufbau)
        {
            Nr = nr;
            Bezeichnung = bezeichnung;
            GeschossHöhe = geschossHöhe;
            Deckenstärke = deckenstärke;
            Fußbodenaufbau = fußbodenaufbau;
        }

        public EtagenSchnittFloor()
        {
        }

        [DataMember]
        public int Nr { get; set; }
        [DataMember] 
        public string Bezeichnung { get; set; }
        [DataMember] 
        public double? GeschossHöhe { get; set; }
        [DataMember] 
        public double? Deckenstärke { get; set; }
        [DataMember] 
        public double? Fußbodenaufbau { get; set; }
    }
}
