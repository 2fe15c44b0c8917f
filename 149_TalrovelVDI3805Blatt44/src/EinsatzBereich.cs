/*
 * Defines three application areas with explicit values 1 to 3. Each member carries a resource key
 * and names EinsatzBereichLoader as the source for that key's text.
 */
using Talrovel.VDI3805.Tools;

namespace Talrovel.VDI3805.Blatt44
{
    [System.ComponentModel.TypeConverterAttribute(typeof(VdiEnumConverter))]
    public enum EinsatzBereich
    {
        [EnumDescription("EinsatzBereich_Warmwasser", typeof(EinsatzBereichLoader))]
        Warmwasser = 1,

        [EnumDescription("EinsatzBereich_Heizung", typeof(EinsatzBereichLoader))]
        Heizung = 2,

        /// <summary>
        /// The enum has no Flags attribute, so 3 is its own member even though it equals 1 | 2.
        /// </summary>
        [EnumDescription("EinsatzBereich_WarmwasserUndHeizung", typeof(EinsatzBereichLoader))]
        WarmwasserUndHeizung = 3,
    }
}
