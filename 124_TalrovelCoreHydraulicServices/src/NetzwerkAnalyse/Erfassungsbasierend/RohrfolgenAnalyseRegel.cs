/*
 * Groups Teilstrecken by the name of the Rohrfolge that a provider resolves for them, or by an
 * error text when resolving fails. Unlike the other capture rules, it derives directly from
 * HydraulicAnalyseRegel and takes a provider supplier instead of options. Execute hands each
 * Teilstrecke to TryGetGruppe, and the inherited helper builds the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Services.Properties;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend
{
    public class RohrfolgenAnalyseRegel : HydraulicAnalyseRegel
    {
        public RohrfolgenAnalyseRegel(Func<IEnumerable<Teilstrecke>> getTeilstrecken,
                                      Func<IRohrfolgeProvider> rohrfolgeProvider)
            : base(Resources.TSErfassungsRegelnName_Vorgegebene_Rohrfolgen,
                   Resources.TSErfassungsRegelnName_Vorgegebene_Rohrfolgen_ToolTip,
                   Resources.ErfassungsAnalyseRegel_Erfasste_Daten)
        {
            GetTeilstrecken = getTeilstrecken;
            RohrfolgeProvider = rohrfolgeProvider;
        }

        public Func<IEnumerable<Teilstrecke>> GetTeilstrecken { get; }

        public Func<IRohrfolgeProvider> RohrfolgeProvider { get; }

        /// <summary>
        /// Checks only that the supplier delegate exists, not that it yields a provider. A null
        /// provider shows up inside TryGetGruppe, where the resulting exception is caught.
        /// </summary>
        public override bool CanExecute => GetTeilstrecken() != null && RohrfolgeProvider != null && GetTeilstrecken().Any();

        public bool MarkiereRohreUndBauteile { get; set; } = true;

        public override RohrnetzAnalyseResult Execute()
        {
            return ErmittleTeilstreckenAnalyseResult(GetTeilstrecken(), MarkiereRohreUndBauteile,
                                                     ts => TryGetGruppe(ts, RohrfolgeProvider()));
        }

        private AnalyseGruppe TryGetGruppe(Teilstrecke teilstrecke, IRohrfolgeProvider rohrfolgeProvider)
        {
            string gruppenname;
            try
            {
                // Without a TeilstreckenTyp, or with an undefined medium, no lookup is tried and
                // the Teilstrecke goes into the invalid-type group.
                if (!teilstrecke.Merkmale.TeilstreckenTyp.HasValue ||
                    teilstrecke.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.NichtDefiniert)
                {
                    gruppenname = Resources.RohrfolgenAnalyseRegel_ungültiger_Teilstreckentyp;
                }
                else
                {
                    gruppenname = rohrfolgeProvider.GetRohrfolge(teilstrecke.Merkmale.FestgelegteRohrFolgeId,
                                                                 teilstrecke.Merkmale.TeilstreckenTyp.Value, teilstrecke.Medium).Name;
                }
            }
            catch (Exception)
            {
                gruppenname = teilstrecke.Merkmale.FestgelegteRohrFolgeId != null
                                  ? Resources.RohrfolgenAnalyseRegel_nicht_unterstützte_Rohrfolge +
                                    teilstrecke.Merkmale.FestgelegteRohrFolgeId
                                  : Resources.RohrfolgenAnalyseRegel_eingestellte_Optionen_Rohrfolge_ungültig;
            }

            return new AnalyseGruppe(gruppenname);
        }
    }
}
