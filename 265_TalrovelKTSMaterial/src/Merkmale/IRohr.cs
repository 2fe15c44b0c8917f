using Talrovel.KTS.Material.Contracts;

namespace Talrovel.KTS.Material.Merkmale
{
    public interface IRohr : IBauteilMerkmale, INennweite
    {
        /// <summary>
        /// die Länge des Rohrs in m
        /// </summary>
        double Länge { get; set; }

        /// <summary>
        /// 'Stahl', 'Kupfer', 'Edelstahl', 'Kunststoff'
        /// </summary>
        string RohrArt { get; set; }
    }
}
