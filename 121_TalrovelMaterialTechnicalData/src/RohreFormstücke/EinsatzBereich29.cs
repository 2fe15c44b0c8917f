/*
 * Classifies fields of use, from heating and drinking water through wastewater, fire protection,
 * oil, gas and exhaust to the kinds of ventilation air. Each member is paired through
 * EnumDescription with its own identifier and TechnicalDataResourceLoader, and none carries a
 * plain Description label. Values run without gaps from 0 to 22.
 */
namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    using Talrovel.Common.Utilities.Attributes;
    using Talrovel.Material.TechnicalData.Tooling;

    public enum EinsatzBereich29
    {
        /// <summary>
        /// Undefinied is 0, the value any unassigned field of this type holds.
        /// </summary>
        [EnumDescription("EinsatzBereich29_Undefinied", typeof(TechnicalDataResourceLoader))]
        Undefinied =0,

        [EnumDescription("EinsatzBereich29_Heizung", typeof(TechnicalDataResourceLoader))]
        Heizung =1,

        [EnumDescription("EinsatzBereich29_Trinkwasser", typeof(TechnicalDataResourceLoader))]
        Trinkwasser =2,

        [EnumDescription("EinsatzBereich29_Brauchwasser", typeof(TechnicalDataResourceLoader))]
        Brauchwasser =3,

        /// <summary>
        /// Members 4 to 7 form the wastewater and drainage group.
        /// </summary>
        [EnumDescription("EinsatzBereich29_HäuslichesAbwasser", typeof(TechnicalDataResourceLoader))]
        HäuslichesAbwasser =4,

        [EnumDescription("EinsatzBereich29_IndustriellesGewerblichesAbwasser", typeof(TechnicalDataResourceLoader))]
        IndustriellesGewerblichesAbwasser =5,

        [EnumDescription("EinsatzBereich29_Regenwasserableitung", typeof(TechnicalDataResourceLoader))]
        Regenwasserableitung =6,

        [EnumDescription("EinsatzBereich29_Druckentwässerung", typeof(TechnicalDataResourceLoader))]
        Druckentwässerung =7,

        [EnumDescription("EinsatzBereich29_Sprinkler", typeof(TechnicalDataResourceLoader))]
        Sprinkler =8,

        [EnumDescription("EinsatzBereich29_Löschwasser", typeof(TechnicalDataResourceLoader))]
        Löschwasser =9,

        [EnumDescription("EinsatzBereich29_Kühlwasser", typeof(TechnicalDataResourceLoader))]
        Kühlwasser =10,

        [EnumDescription("EinsatzBereich29_Ölversorgung", typeof(TechnicalDataResourceLoader))]
        Ölversorgung =11,

        /// <summary>
        /// Ventilation is split: LüftungAllgemein is 12 while the four specific air kinds sit at 19
        /// to 22, so a test for any ventilation must cover both.
        /// </summary>
        [EnumDescription("EinsatzBereich29_LüftungAllgemein", typeof(TechnicalDataResourceLoader))]
        LüftungAllgemein =12,

        [EnumDescription("EinsatzBereich29_Druckluft", typeof(TechnicalDataResourceLoader))]
        Druckluft =13,

        [EnumDescription("EinsatzBereich29_Gasversorgung", typeof(TechnicalDataResourceLoader))]
        Gasversorgung = 14,

        /// <summary>
        /// AnwendungsBereich also has an Abgas member but numbers it 22, and its values 19 to 22
        /// are other members, so casting numbers between the two enums changes their meaning.
        /// </summary>
        [EnumDescription("EinsatzBereich29_Abgas", typeof(TechnicalDataResourceLoader))]
        Abgas = 15,

        [EnumDescription("EinsatzBereich29_Dampf", typeof(TechnicalDataResourceLoader))]
        Dampf = 16,

        [EnumDescription("EinsatzBereich29_Solarthermie", typeof(TechnicalDataResourceLoader))]
        Solarthermie = 17,

        [EnumDescription("EinsatzBereich29_InerteGase", typeof(TechnicalDataResourceLoader))]
        InerteGase = 18,

        [EnumDescription("EinsatzBereich29_LüftungZuluft", typeof(TechnicalDataResourceLoader))]
        LüftungZuluft = 19,

        [EnumDescription("EinsatzBereich29_LüftungAbluft", typeof(TechnicalDataResourceLoader))]
        LüftungAbluft = 20,

        [EnumDescription("EinsatzBereich29_LüftungFortluft", typeof(TechnicalDataResourceLoader))]
        LüftungFortluft = 21,

        [EnumDescription("EinsatzBereich29_LüftungAußenluft", typeof(TechnicalDataResourceLoader))]
        LüftungAußenluft = 22,
    }
}
