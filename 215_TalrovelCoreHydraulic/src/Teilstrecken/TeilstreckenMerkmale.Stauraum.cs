namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class TeilstreckenMerkmale
    {
        /// <summary>
        /// Whether the section is a storage pipe of a rainwater drainage (file field STAU of the
        /// wastewater mapper, 043); the flood proof (209) counts its volume as storage, null when
        /// not set.
        /// </summary>
        public bool? IstStauraumLeitung { get; set; }
    }
}
