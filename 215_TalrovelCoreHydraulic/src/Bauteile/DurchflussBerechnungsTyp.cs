/*
 * Enumerates the ways a component's flow can be handled in calculation. Only the first three
 * members carry a resource-based EnumDescriptionAttribute and a plain Description; the other
 * twelve have neither.
 */
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Properties;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.Bauteile
{
    public enum DurchflussBerechnungsTyp
    {
        [EnumDescriptionAttribute("DurchflussBerechnungsTyp_Normal", typeof(BauteileResourceLoader))]
        [Description("Normal")]
        Normal,
        [EnumDescriptionAttribute("DurchflussBerechnungsTyp_Ignorieren", typeof(BauteileResourceLoader))]
        [Description("Ignorieren")]
        Ignorieren,
        [EnumDescriptionAttribute("DurchflussBerechnungsTyp_Dauerverbraucher", typeof(BauteileResourceLoader))]
        [Description("Dauerverbraucher")]
        Dauerverbraucher,
        /// <summary>
        /// Values are implicit, from Normal = 0 upward, so inserting or reordering a member
        /// renumbers every member after it.
        /// </summary>
        FeststehendeNennweite,
        DurchflussaufTypBezogen,
        FließwirkungMitKorrekturFaktorNennweitenAbhängig,
        DM_Minusleitung,
        Dauerabfluss,
        VolumenstromVariabel,
        VolumenstromGemäßAnschlusseditor,
        MitMindestDruck,
        Volumenstrom,
        Kennlinie,
        Bauteilmerkmale,
        VolumenstromVorgegeben,
    }
}
