/*
 * Abstract base for room air entities carrying a read-only volume flow in m³/h. The shown
 * subclasses differ only in whether IsUeberstroemung reports an overflow flow, while the add, DHCI
 * and direction hooks return fixed values or do nothing.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Teigha.Geometry;
using Teigha.Runtime;
using Talrovel.Interface.DHCI;
using Talrovel.Services;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Util;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    public abstract class RaumluftEntity : GebäudeDatenEntity
    {
        /// <summary>
        /// Tag V prints the flow rounded to whole units, e.g. 120.4 becomes 120.
        /// </summary>
        [Description("Volumenstrom in (m³/h)")]
        [CadTextAttributeBinding(TagText = "V", FormatString = "{0:F0}")]
        [ReadOnly(true)]
        [DisplayName("Volumenstrom")]
        public double Volumenstrom { get; set; }

        public override bool OnEntityAdded()
        {
            return true;
        }

        public override void SetPropertiesFromDhci(IDHCIObj symbol)
        {
        }

        public override IDHCIObjSymbolBase CreateDhciSymbol(IDHCIPlan plan, Haustechnik.Entities.Building.EtagenEntity etagenDaten)
        {            
            return null;
        }

        public override void Init(IDHCIPlan plan, IDHCIObjSymbolBase symbol, bool showEditor)
        {
        }

        /// <summary>
        /// Defaults to true; ZuluftEntity overrides it to return false.
        /// </summary>
        public virtual bool IsUeberstroemung()
        {
            return true;
        }

        public override Point3d? GetLocalDirectionPoint()
        {
            return null;
        }
    }
}
