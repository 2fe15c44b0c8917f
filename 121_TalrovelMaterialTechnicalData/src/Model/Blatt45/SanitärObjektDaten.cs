/*
 * Holds one sanitary object product: its object type from the VDI3805.Blatt45 namespace, a volume
 * flow, a nominal size and its connection form and joining method.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt45
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.VDI3805.Blatt45;

    public class SanitärObjektDaten : ProduktDaten
    {
        /// <summary>
        /// Non-nullable enum, so an unset object holds the enum's default member.
        /// </summary>
        public SanitärObjektTyp SanitärObjektTyp { get; set; }

        public Volumenstrom Du { get; set; }

        public int Dn { get; set; }

        public string FormKennung { get; set; }

        public string  Verbindungsart { get; set; }
    }
}
