/*
 * Root type for the layer-settings XML: each child element becomes one list entry, with no wrapper
 * element, and the list starts empty rather than null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talrovel.Dpni.BricsCad.Controllers.Layers
{
    namespace LayerSettings
    {
        public class TalrovelLayers
        {
            [XmlElement("TalrovelLayer")]
            public List<TalrovelLayer> TalrovelLayer;

            public TalrovelLayers()
            {
                TalrovelLayer = new List<TalrovelLayer>();
            }
        }
    }
}
