/*
 * Registers AnalyseLegendeEntity under its CAD entity name; it inherits every behavior from
 * LegendeBaseEntity unchanged.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Core.EntityModel.Beschriftung.Legende.Legende {
    [CadEntityRegistration("AnalyseLegendeEntity", "AnalyseLegendeEntity")]
    public class AnalyseLegendeEntity : LegendeBaseEntity {

    }
}
