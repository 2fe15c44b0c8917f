using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using SolidKit3D.Drawing;
using System.Collections.Generic;

namespace Talrovel.Studio.Viewer3D.Model.Configuration
{
    using Material = SolidKit3D.Drawing.Material;

    /// <summary>
    /// Maps each part type to its display colour. Every type of BauteilTyp is listed; one that is not
    /// would make the indexer throw KeyNotFoundException.
    /// </summary>
    class Materials
    {
        internal static Dictionary<BauteilTyp, Material> _Materials = new Dictionary<BauteilTyp, Material>()
        {
            // Generelle Definitionen

            // Aussenwaende
            { BauteilTyp.AW, new Material(new Color(0f,0f,0.2f, 0.1f), new Color(0f, 0f, 0.5f,0.1f), new Color(0f,0f,0.5f), new Color(0f,0f,0f), 1) },
            { BauteilTyp.WD, Material.Brass },
            
            // Fenster

            // Thermische Besonderheiten

            // This version's other part types, with the table's neutral material
            { BauteilTyp.AF, Material.Gray },
            { BauteilTyp.AT, Material.Gray },
            { BauteilTyp.DA, Material.Gray },
            { BauteilTyp.IF, Material.Gray },
            { BauteilTyp.IT, Material.Gray },
            { BauteilTyp.IW, Material.Gray },
            { BauteilTyp.DE, Material.Gray },
            { BauteilTyp.FB, Material.Gray },
            { BauteilTyp.BA, Material.Gray },
            { BauteilTyp.GA, Material.Gray },
            { BauteilTyp.GW, Material.Gray },
            { BauteilTyp.DD, Material.Gray },
            { BauteilTyp.BD, Material.Gray },
            { BauteilTyp.AB, Material.Gray },
            { BauteilTyp.DF, Material.Gray },
            { BauteilTyp.PRDA, Material.Gray },
            { BauteilTyp.PRGA, Material.Gray },
            { BauteilTyp.UM, Material.Gray },
        };
        public static Material Floor
        {
            // A new instance is returned on every call. It is green with 0.25 alpha, so the ground
            // plate is shown translucent.
            get { return new Material(new Color(0f, 1f, 0f, 0.25f), new Color(0f, 1f, 0f, 0.25f), new Color(0f, 0f, 0.5f), new Color(0f, 0f, 0f), 1); }
        }
    }
}
