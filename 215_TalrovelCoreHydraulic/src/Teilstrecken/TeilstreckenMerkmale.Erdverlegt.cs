namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class TeilstreckenMerkmale
    {
        /// <summary>
        /// Whether the section is laid in the ground (a wastewater ground pipe); set in the
        /// wastewater section editor (080) and by the pipework converter (103), read by the
        /// wastewater section type detection (209).
        /// </summary>
        public bool IstErdverlegt { get; set; }
    }
}
