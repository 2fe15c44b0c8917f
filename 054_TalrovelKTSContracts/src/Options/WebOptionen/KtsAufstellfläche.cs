/*
 * Plain holder for the installation area's width and length in metres.
 */
namespace Talrovel.KTS.Contracts.Options.WebOptionen
{
    public class KtsAufstellfläche
    {
        public double BreiteInMeter { get; set; }

        public double LängeInMeter { get; set; }
    }
}
