/*
 * Defines UWLA classes 1 to 5, with values equal to their class numbers. Each carries a resource
 * key that EnumDescription resolves through BauteileResourceLoader, plus a fixed German
 * Description attribute.
 */
using System.ComponentModel;

using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    /// <summary>
    /// No member has the value 0, so a default-initialized value matches no defined class.
    /// </summary>
    public enum UwlaClassEnum
    {
        /// <summary>
        /// Class 1
        /// </summary>
        [EnumDescription("UwlaClass_Klasse_1", typeof(BauteileResourceLoader))]
        [Description("Klasse 1")]
        Class1 = 1,

        /// <summary>
        /// Class 2
        /// </summary>
        [EnumDescription("UwlaClass_Klasse_2", typeof(BauteileResourceLoader))]
        [Description("Klasse 2")]
        Class2 = 2,

        /// <summary>
        /// Class 3
        /// </summary>
        [EnumDescription("UwlaClass_Klasse_3", typeof(BauteileResourceLoader))]
        [Description("Klasse 3")]
        Class3 = 3,

        /// <summary>
        /// Class 4
        /// </summary>
        [EnumDescription("UwlaClass_Klasse_4", typeof(BauteileResourceLoader))]
        [Description("Klasse 4")]
        Class4 = 4,

        /// <summary>
        /// Class 5
        /// </summary>
        [EnumDescription("UwlaClass_Klasse_5", typeof(BauteileResourceLoader))]
        [Description("Klasse 5")]
        Class5 = 5,
    }
}
