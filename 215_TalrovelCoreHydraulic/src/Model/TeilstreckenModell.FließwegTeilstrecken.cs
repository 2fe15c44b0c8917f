using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Model
{
    public partial class TeilstreckenModell
    {
        /// <summary>
        /// The sections that lie on at least one flow path of the model, each once; sections of
        /// AlleTeilstrecken that no flow path holds are left out.
        /// </summary>
        public IEnumerable<Teilstrecke> FließwegTeilstrecken =>
            GesamtFließwege.SelectMany(f => f.Teilstrecken).Concat(Fließwege.SelectMany(f => f.Teilstrecken)).Distinct();

        /// <summary>
        /// Numbers the sections one-based in the given order; a section with a fixed number keeps
        /// it, and its number is not given to another.
        /// </summary>
        public static void UpdateTeilstreckenNummern(IEnumerable<Teilstrecke> teilstrecken)
        {
            var liste = teilstrecken.ToArray();
            var vergeben = new HashSet<int>(liste.Where(t => t.Merkmale.IstFestgelegteTeilstreckenNummer).Select(t => t.Merkmale.TeilstreckenNummer));
            var nummer = 0;
            foreach (var teilstrecke in liste.Where(t => !t.Merkmale.IstFestgelegteTeilstreckenNummer))
            {
                do nummer++; while (vergeben.Contains(nummer));
                teilstrecke.Merkmale.TeilstreckenNummer = nummer;
            }
        }
    }
}
