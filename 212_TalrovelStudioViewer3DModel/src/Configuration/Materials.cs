using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using SolidKit3D.Drawing;
using System.Collections.Generic;

namespace Talrovel.Studio.Viewer3D.Model.Configuration
{
    using Material = SolidKit3D.Drawing.Material;

    /// <summary>
    /// Maps each part type to its display colour. A type that is not listed makes the indexer throw
    /// KeyNotFoundException.
    /// </summary>
    class Materials
    {
        internal static Dictionary<BauteilTyp, Material> _Materials = new Dictionary<BauteilTyp, Material>()
        {
            // Generelle Definitionen
            { BauteilTyp.Wärmemenge, new Material(new Color(0f,0f,0.2f, 0.1f), new Color(0f, 0f, 0.5f,0.1f), new Color(0f,0f,0.5f), new Color(0f,0f,0f), 1) },
            { BauteilTyp.Wärmeverlustmenge, Material.Brass },
            { BauteilTyp.Heizflaeche, Material.Gray },
            { BauteilTyp.VsWendel, Material.Red },

            // Aussenwaende
            { BauteilTyp.AW, new Material(new Color(0f,0f,0.2f, 0.1f), new Color(0f, 0f, 0.5f,0.1f), new Color(0f,0f,0.5f), new Color(0f,0f,0f), 1) },
            { BauteilTyp.WD, Material.Brass },
            { BauteilTyp.Aussenwandanschluss, Material.Gray },
            
            // Fenster
            { BauteilTyp.WarmeKante, Material.WhiteRubber },
            { BauteilTyp.Kippfenster, Material.BlackRubber },
            { BauteilTyp.Waermeschutzrolllaeden, Material.BlackRubber },
            { BauteilTyp.FensterKippEntfernt, Material.Red },
            { BauteilTyp.FensterOffen, Material.Gray },

            // Thermische Besonderheiten
            { BauteilTyp.Jalousie, new Material(new Color(0f,0f,0.2f, 0.1f), new Color(0f, 0f, 0.5f,0.1f), new Color(0f,0f,0.5f), new Color(0f,0f,0f), 1) },
            { BauteilTyp.VeraenderterFenstereinbau, Material.Red },
            { BauteilTyp.Raumeck, Material.Red },
        };
        public static Material Floor
        {
            // A new instance is returned on every call. It is green with 0.25 alpha, so the ground
            // plate is shown translucent.
            get { return new Material(new Color(0f, 1f, 0f, 0.25f), new Color(0f, 1f, 0f, 0.25f), new Color(0f, 0f, 0.5f), new Color(0f, 0f, 0f), 1); }
        }
    }
}
