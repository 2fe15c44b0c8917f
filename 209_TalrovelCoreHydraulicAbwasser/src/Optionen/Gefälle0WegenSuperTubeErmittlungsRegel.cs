using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Abwasser.Optionen
{
    /// <summary>
    /// Sets the zero-slope flag for SuperTube stacks on Sammelleitung and Druckentwässerung
    /// sections.
    /// </summary>
    public class Gefälle0WegenSuperTubeErmittlungsRegel
    {
        private readonly ISuperTubeRohrfolgenErkennung _superTubeRohrfolgenErkennung;

        public Gefälle0WegenSuperTubeErmittlungsRegel(ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung)
        {
            _superTubeRohrfolgenErkennung = superTubeRohrfolgenErkennung;
        }

        public void SetzeInitialenWert(IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                // Vacuum sections are skipped and keep their current flag.
                if (!(teilstrecke is VakuumTeilstrecke))
                {
                    SetzeInitialenWert(teilstrecke);
                }
            }
        }

        public void SetzeInitialenWert(Teilstrecke teilstrecke)
        {
            bool value;
            // Druckrohr is checked first and left unchanged. The next check would exclude it as
            // well.
            if (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Druckrohr)
            {
                return;
            }

            // Only collecting pipes are evaluated (pressure drainage is a section class here, no
            // section type). For any other type the flag keeps its existing value and is not reset.
            if (teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Sammelleitung)
            {
                return;
            }

            // The check uses the fixed nominal width, not a calculated one.
            value = _superTubeRohrfolgenErkennung.ErfülltBedingungenFürSuperTubeQMax(teilstrecke, teilstrecke.Merkmale.FestgelegteNennweite);
            teilstrecke.AuslegungsFall.GetAbwasserDaten().Gefälle0WegenSuperTube = value;
        }
    }
}
