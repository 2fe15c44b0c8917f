using System;

namespace Talrovel.Api.Upw.Persistence
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/Upw.xsd")]
    public enum medium {
        
        /// <remarks/>
        PWC,
        
        /// <remarks/>
        PWH,
        
        /// <remarks/>
        PWH_C,
        
        /// <remarks/>
        PWC_C,
        
        /// <remarks/>
        PWC_AB,
        
        /// <remarks/>
        HYDR,
        
        /// <remarks/>
        SW,
        
        /// <remarks/>
        SW_G,
        
        /// <remarks/>
        RW,
        
        /// <remarks/>
        RW_G,
        
        /// <remarks/>
        LT,
        
        /// <remarks/>
        RWDR,
        
        /// <remarks/>
        NEDR,
        
        /// <remarks/>
        AMW,
        
        /// <remarks/>
        NE,
        
        /// <remarks/>
        FT,
        
        /// <remarks/>
        VAC,
        
        /// <remarks/>
        VL,
        
        /// <remarks/>
        RL,
        
        /// <remarks/>
        NPW,

        /// <remarks/>
        NONE,

        /// <remarks/>
        KVL,

        /// <remarks/>
        KRL,

        /// <remarks/>
        EH,

    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/Upw.xsd")]
    public enum roomType {
        
        /// <remarks/>
        RoofArea,
        
        /// <remarks/>
        BuildingRoom,
        
        /// <remarks/>
        OpenArea,
    }

}
