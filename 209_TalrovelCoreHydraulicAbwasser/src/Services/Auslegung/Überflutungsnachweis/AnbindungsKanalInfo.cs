/*
 * Gathers, for one connection sewer and its sewer run, the runs attached to it and the names of
 * the drainage areas that drain into it. Both sets start empty, and because they are hash sets,
 * adding the same run or name again changes nothing, so overlapping inputs can be fed in.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Überflutungsnachweis
{
    internal class AnbindungsKanalInfo
    {
        public AnbindungsKanalInfo(AnbindungsKanal anbindungsKanal, AbwasserTeilstrecke kanalTeilstrecke)
        {
            AnbindungsKanal = anbindungsKanal;
            KanalTeilstrecke = kanalTeilstrecke;
            TeilstreckenAnKanal = new HashSet<AbwasserTeilstrecke>();
            Entwässerungsflächenbezeichnungen = new HashSet<string>();
        }

        public AbwasserTeilstrecke KanalTeilstrecke { get; }

        public AnbindungsKanal AnbindungsKanal { get; }

        public HashSet<AbwasserTeilstrecke> TeilstreckenAnKanal { get; }

        public HashSet<string> Entwässerungsflächenbezeichnungen { get; }

        /// <summary>
        /// Adds each run in turn; runs already present are ignored by the set.
        /// </summary>
        public void AddTeilstreckenAnKanal(IEnumerable<AbwasserTeilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                TeilstreckenAnKanal.Add(teilstrecke);
            }
        }

        public void AddEntwässerungsflächenbezeichnung(string entwässerungsflächenbezeichnung)
        {
            Entwässerungsflächenbezeichnungen.Add(entwässerungsflächenbezeichnung);
        }
    }
}
