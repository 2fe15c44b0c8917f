/*
 * Primary-circuit settings with defaults of 8 for AnzahlWinkel, a three-way valve and 10 m of
 * pipe, while pipe type and sequence id start as null.
 */
namespace Talrovel.KTS.Contracts.Options.WebOptionen
{
    public class KtsPrimärkreisOptionen
    {
        public int AnzahlWinkel { get; set; } = 8;

        public bool MitDreiwegeVentil { get; set; } = true;

        public string RohrartBezeichnung { get; set; }

        public string RohrFolgeId { get; set; }

        public double RohrlängeInMeter { get; set; } = 10;
    }
}
