using System;
using System.ComponentModel;
using Talrovel.Api.Upw;

namespace Talrovel.Api.Upw
{
    /// <summary>
    /// Das Medium in welchem die Konstituente liegt.
    /// </summary>
    [Serializable]
    public enum UpwMedium
    {
        /// <summary>
        /// Kein 
        /// </summary>
        [Description("Kein")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_None), typeof(Properties.ApiUpwResourceLoader))]
        None,
        /// <summary>
        /// Kaltwasser
        /// </summary>
        [Description("Kaltwasser")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_PWC), typeof(Properties.ApiUpwResourceLoader))]
        PWC,
        /// <summary>
        /// Warmwasser
        /// </summary>
        [Description("Warmwasser")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_PWH), typeof(Properties.ApiUpwResourceLoader))]
        PWH,
        /// <summary>
        /// Warmwasser-Zirkulation
        /// </summary>
        [Description("Warmwasser-Zirkulation")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_PWH_C), typeof(Properties.ApiUpwResourceLoader))]
        PWH_C,
        /// <summary>
        /// Kaltwasser-Zirkulation
        /// </summary>
        [Description("Kaltwasser-Zirkulation")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_PWC_C), typeof(Properties.ApiUpwResourceLoader))]
        PWC_C,
        /// <summary>
        /// Spülleitung
        /// </summary>
        [Description("Spülleitung")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_PWC_AB), typeof(Properties.ApiUpwResourceLoader))]
        PWC_AB,
        /// <summary>
        /// Nichttrinkwasser
        /// </summary>
        [Description("Nichttrinkwasser")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_NPW), typeof(Properties.ApiUpwResourceLoader))]
        NPW,
        /// <summary>
        /// Hydrant
        /// </summary>
        [Description("Hydrant")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_HYDR), typeof(Properties.ApiUpwResourceLoader))]
        HYDR,
        /// <summary>
        /// Schmutzwasser
        /// </summary>
        [Description("Schmutzwasser")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_SW), typeof(Properties.ApiUpwResourceLoader))]
        SW,
        /// <summary>
        /// Schmutzwasser-Grundleitung
        /// </summary>
        [Description("Schmutzwasser-Grundleitung")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_SW_G), typeof(Properties.ApiUpwResourceLoader))]
        SW_G,
        /// <summary>
        /// Regenwasser
        /// </summary>
        [Description("Regenwasser")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_RW), typeof(Properties.ApiUpwResourceLoader))]
        RW,
        /// <summary>
        /// Regenwasser-Grundleitung
        /// </summary>
        [Description("Regenwasser-Grundleitung")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_RW_G), typeof(Properties.ApiUpwResourceLoader))]
        RW_G,
        /// <summary>
        /// Lüftung
        /// </summary>
        [Description("Lüftung")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_LT), typeof(Properties.ApiUpwResourceLoader))]
        LT,
        /// <summary>
        /// Druckentwässerung
        /// </summary>
        [Description("Druckentwässerung")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_RWDR), typeof(Properties.ApiUpwResourceLoader))]
        RWDR,
        /// <summary>
        /// Not-Druckentwässerung
        /// </summary>
        [Description("Not-Druckentwässerung")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_NEDR), typeof(Properties.ApiUpwResourceLoader))]
        NEDR,
        /// <summary>
        /// Mischwasser
        /// </summary>
        [Description("Mischwasser")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_AMW), typeof(Properties.ApiUpwResourceLoader))]
        AMW,
        /// <summary>
        /// Notentwässerung
        /// </summary>
        [Description("Notentwässerung")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_NE), typeof(Properties.ApiUpwResourceLoader))]
        NE,
        /// <summary>
        /// Fetthaltiges Abwasser
        /// </summary>
        [Description("Fetthaltiges Abwasser")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_FT), typeof(Properties.ApiUpwResourceLoader))]
        FT,
        /// <summary>
        /// Vakuumentwässerung 		
        /// </summary>
        [Description("Vakuumentwässerung")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_VAC), typeof(Properties.ApiUpwResourceLoader))]
        VAC,
        /// <summary>
        /// Heizung Vorlauf
        /// </summary>
        [Description("Heizung Vorlauf")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_VL), typeof(Properties.ApiUpwResourceLoader))]
        VL,
        /// <summary>
        /// Heizung Rücklauf
        /// </summary>
        [Description("Heizung Rücklauf")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_RL), typeof(Properties.ApiUpwResourceLoader))]
        RL,
        /// <summary>
        /// Kälte Vorlauf
        /// </summary>
        [Description("Kälte Vorlauf")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_KVL), typeof(Properties.ApiUpwResourceLoader))]
        KVL,
        /// <summary>
        /// Kälte Rücklauf
        /// </summary>
        [Description("Kälte Rücklauf")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_KRL), typeof(Properties.ApiUpwResourceLoader))]
        KRL,
        /// <summary>
        /// Einrohrheizung
        /// </summary>
        [Description("Einrohrheizung")]
        [Common.Utilities.Attributes.EnumDescription(nameof(Properties.ApiUpwResourceLoader.UpwMedium_EH), typeof(Properties.ApiUpwResourceLoader))]
        EH

    }
}
