using System;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Model
{
    public partial class TeilstreckenModell
    {
        /// <summary>
        /// Empties the model of its sections, flow paths and first error; trades clear their own
        /// systems in an override.
        /// </summary>
        public virtual void Clear()
        {
            AlleTeilstrecken = Array.Empty<Teilstrecke>();
            GesamtFließwege = Array.Empty<GesamtFließweg>();
            Fließwege = Array.Empty<Fließweg>();
            ErsterSchwerwiegenderFehler = null;
        }
    }
}
