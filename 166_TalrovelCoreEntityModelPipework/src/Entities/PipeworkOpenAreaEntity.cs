using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using System.Xml.Serialization;

namespace Talrovel.Core.EntityModel.Pipework.Entities
{
    /// <summary>
    /// Siehe RLS Dokumentation S.596 Tabelle 28.
    /// </summary>
    [CadEntityRegistrationAttribute("OpenArea", "OpenArea")]
    public class OpenAreaEntity : CadEntity
    {
        /// <summary>
        /// Public static and not read-only, so any code can reassign the layer name for all open
        /// areas.
        /// </summary>
        public static string FreiflächenLayer = "DEND_FREIFLAECHE";
        /// <summary>
        /// Siehe Objektart OpenArea Merkmal 1
        /// </summary>
        [CadTextAttributeBinding(TagText = "OpenAreaName")]
        public string OpenAreaName { get; set; } // OD_AK_BEZEICHNUNG

        /// <summary>
        /// Sets an empty name in place of null before the label text is bound.
        /// </summary>
        public void SetDefaults()
        {
            OpenAreaName = string.Empty;
        }
    
    }

    /// <summary>
    /// Siehe RLS Dokumentation S.596 Tabelle 28.
    /// </summary>
    [CadEntityRegistrationAttribute("OpenAreaHatch", "OpenAreaHatch")]
    public class OpenAreaHatchEntity : CadEntity
    {
        /// <summary>
        /// Separate hatch layer, kept apart from the open area outline layer.
        /// </summary>
        public static string FreiflächenLayer = "DEND_FREIFLAECHE_H";
        /// <summary>
        /// Siehe Objektart OpenAreaHatch Merkmal 1
        /// </summary>
        [CadTextAttributeBinding(TagText = "OpenAreaHandle")]
        public string OpenAreaHandle { get; set; } // OD_AK_ID_RLS

        /// <summary>
        /// An empty handle means no link to an open area yet.
        /// </summary>
        public void SetDefaults()
        {
            OpenAreaHandle = string.Empty;
        }

    }
}
