/*
 * Actuator kinds for mixers, from none to 24 V with 0–10 V control; each value carries a localized
 * description looked up by resource name and a fixed German Description text as a second label.
 */
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;

public enum AntriebsArt
{
    [EnumDescription(nameof(Resources.AntriebsArt_ohne), typeof(BauteileResourceLoader))]
    [Description(@"ohne")]
    Ohne,
    [EnumDescription(nameof(Resources.AntriebsArt_230V), typeof(BauteileResourceLoader))]
    [Description(@"230V")]
    Antrieb230Volt,
    [EnumDescription(nameof(Resources.AntriebsArt_24V), typeof(BauteileResourceLoader))]
    [Description(@"24V")]
    Antrieb24Volt,
    [EnumDescription(nameof(Resources.AntriebsArt_24V0_10V), typeof(BauteileResourceLoader))]
    [Description(@"24V,0-10V")]
    Antrieb24VoltMit10VoltSteuerung
}
