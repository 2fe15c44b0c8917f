namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class Teilstrecke
    {
        /// <summary>
        /// Lets a trade's section reject characteristics that do not fit it; the base accepts any.
        /// </summary>
        protected virtual void CheckMerkmaleType(TeilstreckenMerkmale merkmale)
        {
        }
    }
}
