/*
 * Registers the outline as a CAD entity type and treats it as a horizontal building component that
 * carries no component type of its own.
 */
using Talrovel.Interface.Ids;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Haustechnik.Utils;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    /// <summary>
    /// Das Cad-Element Umriss
    /// </summary>
    [System.Serializable]
    [CadEntityRegistration("UmrissEntity", "Umriss", new[] { "DEND_HL_KONSTR" })]
    public class UmrissEntity : HorizontalesBauteilEntity
    {
        /// <summary>
        /// Der Umriss hat keinen Bauteiltyp
        /// </summary>
        /// <returns></returns>
        public override BauteilTyp? GetBauteilTyp()
        {
            // Returning null rather than an enum value signals "no type"; any caller reading
            // GetBauteilTyp from a horizontal component must handle the null case.
            return null;
        }
    }
}
