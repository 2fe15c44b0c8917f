namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class Teilstrecke
    {
        /// <summary>
        /// The section's number as shown in drawings, tables and reports.
        /// </summary>
        public string Name => Merkmale.TeilstreckenNummer.ToString();
    }
}
