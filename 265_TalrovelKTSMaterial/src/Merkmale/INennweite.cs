namespace Talrovel.KTS.Material.Merkmale
{
    public interface INennweite
    {
        /// <summary>
        /// die Nennweite
        /// </summary>
        double Nennweite { get; set; }
    }
}
