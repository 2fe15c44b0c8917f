namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public static class StreckenOrientierungsTypExtensions
    {
        /// <summary>
        /// Steigende und fallende Strecken sind vertikal.
        /// </summary>
        public static bool IstVertikalerTyp(this StreckenOrientierungsTyp typ) =>
            typ == StreckenOrientierungsTyp.VertikalHoch || typ == StreckenOrientierungsTyp.VertikalRunter;
    }
}
