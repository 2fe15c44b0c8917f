/*
 * Holds two numeric Abwasser settings; CreateDemoRbzConfig sets FaseLength to 10 and Verzug to
 * 235.
 */
namespace Talrovel.Core.Rbz.Services.Configuration
{
    public class AbwasserAllgemein : RbzConfigGroup
    {
        public override string DisplayName => "Allgemein";
        public double FaseLength { get; set; }

        public double Verzug { get; set; }
    }
}
