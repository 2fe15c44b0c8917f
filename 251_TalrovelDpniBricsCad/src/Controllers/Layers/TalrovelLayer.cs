/*
 * Holds one layer-settings entry as XML attributes and also serves as an in-memory snapshot
 * record. Every optional attribute starts as an empty string, and DefaultValue("") lets
 * XmlSerializer omit empty attributes when writing. An attribute absent from the XML stays empty,
 * and the layer controller treats that as leave unchanged.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talrovel.Dpni.BricsCad.Controllers.Layers
{
    namespace LayerSettings
    {
        [Serializable]
        public class TalrovelLayer
        {
            public TalrovelLayer()
            {
                CadColor = "";
                CadLineType = "";
                CadLineWeight = "";
                Visible = "";
                Frozen = "";
                Locked = "";
                MatchingPostfix = "";
            }

            /// <summary>
            /// A layer name or a wildcard pattern with * and ?; unlike the other attributes it has
            /// no default, so an entry without it keeps null.
            /// </summary>
            [XmlAttribute()]
            public string CadLayerID { get; set; }
            
            [XmlAttribute()]
            [DefaultValue("")]
            public string CadColor { get; set; }
            
            [XmlAttribute()]
            [DefaultValue("")]
            public string CadLineType { get; set; }
            
            [XmlAttribute()]
            [DefaultValue("")]
            public string CadLineWeight { get; set; }
            
            [XmlAttribute()]
            [DefaultValue("")]
            public string Visible { get; set; }

            [XmlAttribute()]
            [DefaultValue("")]
            public string Frozen { get; set; }
           
            [XmlAttribute()]
            [DefaultValue("")]
            public string Locked { get; set; }
            
            /// <summary>
            /// Layers ending with this value are skipped when the layer named by the remaining
            /// prefix is off or frozen.
            /// </summary>
            [XmlAttribute()]
            [DefaultValue("")]
            public string MatchingPostfix { get; set; }
        }
    }
}
