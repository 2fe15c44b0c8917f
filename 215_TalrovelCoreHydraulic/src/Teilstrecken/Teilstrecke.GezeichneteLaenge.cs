namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class Teilstrecke
    {
        /// <summary>
        /// The drawn length is summed from the parts on every read (GezeichneteLänge), so no stored value is left
        /// to reset. Called by the drinking-water length correction (079) after it sets a pipe's length to zero.
        /// </summary>
        public void ResetGezeichneteLänge()
        {
        }
    }
}
