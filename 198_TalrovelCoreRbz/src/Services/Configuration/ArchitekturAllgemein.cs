/*
 * Holds a shaft flag and two numeric distances; the demo config enables shafts with values 20 and
 * 10.
 */
namespace Talrovel.Core.Rbz.Services.Configuration
{
    public class ArchitekturAllgemein : RbzConfigGroup
    {
        public override string DisplayName => "Allgemein";

        public bool EnableShafts { get; set; }

        public double MaxPipesDistance { get; set; }

        public double ShaftWallPipeDistance { get; set; }
    }
}
