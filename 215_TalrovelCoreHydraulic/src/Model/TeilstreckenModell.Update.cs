using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Model
{
    public partial class TeilstreckenModell
    {
        /// <summary>
        /// Gives the model the flow paths and sections a trade's detection found; each trade's model
        /// reads the flow paths back as its own kind (heating, drinking-water and wastewater model
        /// detection call it after every step that changes them).
        /// </summary>
        public void UpdateFließwegeUndTeilstrecken(IEnumerable<IFließweg> fließwege, IEnumerable<Teilstrecke> teilstrecken)
        {
            GesamtFließwege = fließwege.ToArray();
            AlleTeilstrecken = teilstrecken.ToArray();
        }
    }
}
