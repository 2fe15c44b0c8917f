/*
 * Groups the Abwasser settings into three child groups that XmlSerializer writes as nested
 * elements under RbzConfig.
 */
namespace Talrovel.Core.Rbz.Services.Configuration
{
    public class Abwasser : RbzConfigGroup
    {
        public override string DisplayName => "Abwasser";

        public AbwasserAllgemein Allgemein { get; set; }

        public AbwasserLeitungsführung Leitungsführung { get; set; }

        
        public AbwasserBelüftung Belüftung { get; set; }

    }
}
