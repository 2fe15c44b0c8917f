/*
 * Room data entity registered for CAD insertion. Its number, name, area, design indoor temperature
 * and design heat load are read-only in the property grid and are written into the block's text
 * attributes through the bound tags and format strings, while the DHCI hooks do nothing or return
 * null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Teigha.Geometry;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Plot;
using Talrovel.Studio.Plot.Parts;
using Talrovel.Studio.Plot.Parts.Tables;
using PlotType = Talrovel.Studio.Plot.PlotType;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    [Serializable]
    [CadEntityRegistration("RaumEntity", "Raumdaten", "DEND_HL_RS")]
    public class RaumEntity : GebäudeDatenEntity
    {
        public string Bemerkung { get; set; }

        [CadTextAttributeBinding(TagText = "Nr")]
        [ReadOnly(true)]
        [Description("Vollständige Raumnummer [Gebäudeeinheit].[Etagennummer].[Raumnummer]")]
        [DisplayName("Raumnummer")]
        public string Raumnummer { get; set; }

        [ReadOnly(true)]
        [DisplayName("Bezeichnung")]
        [Description("Bezeichnung")]
        [CadTextAttributeBinding(TagText = "Bez")]
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Tag A shows two decimals, e.g. 12.345 is written as 12.35 m² (decimal separator per
        /// culture).
        /// </summary>
        [ReadOnly(true)]
        [DisplayName("Fläche")]
        [Description("Raumfläche in (m²)")]
        [CadTextAttributeBinding(TagText = "A", FormatString = "{0:F2} m²")]
        public double Fläche { get; set; }

        /// <summary>
        /// The three-section format prints positive and negative values rounded to whole degrees
        /// with group separators and zero as a dash, e.g. 20 gives 20 °C, -12 gives -12 °C, 0 gives
        /// - °C.
        /// </summary>
        [DisplayName("Innentemperatur")]
        [Description("Norminnentemperatur in (°C)")]
        [CadTextAttributeBinding(TagText = "TI", FormatString = "{0:#,0;-#,0;-} °C")]
        [ReadOnly(true)]
        public double Innentemperatur { get; set; }

        /// <summary>
        /// Tag QN rounds to whole watts, e.g. 1234.4 becomes 1234 W.
        /// </summary>
        [ReadOnly(true)]
        [Description("Normheizlast in (W)")]
        [CadTextAttributeBinding(TagText = "QN", FormatString = "{0:F0} W")]
        [DisplayName("Norm")]
        public double QNorm { get; set; }
        
        /// <summary>
        /// Excluded from XML, so a deserialized room gets the initializer value true again.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public bool IsAutoCreated { get; set; } = true;

        public override bool OnEntityAdded()
        {
            return true;
        }

        public override void SetPropertiesFromDhci(IDHCIObj symbol)
        {
        }

        public override void Init(IDHCIPlan plan, IDHCIObjSymbolBase symbol, bool showEditor)
        {
        }

        public override IDHCIObjSymbolBase CreateDhciSymbol(IDHCIPlan plan, Haustechnik.Entities.Building.EtagenEntity etagenDaten)
        {
            return null;
        }
    }
}
