/*
 * Groups Teilstrecken by their BauabschnittId and collects those with a null or empty id under one
 * placeholder group. The private group type orders the placeholder after all named sections. It
 * compares the named sections with each other case-insensitively in the current culture.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Properties;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend
{
    public class TeilstreckenBauabschnittAnalyseRegel : TeilstreckenErfassungsRegel
    {
        private static readonly string IdBauabschnittNichtGesetzt =
            Resources.TeilstreckenBauabschnittAnalyseRegel_Nicht_Gsetzt;

        public TeilstreckenBauabschnittAnalyseRegel(Func<IEnumerable<Teilstrecke>> getTeilstrecken,
                                                    Func<IImmutableOptions> optionsGetter)
            : base(Resources.TSErfassungsRegelnName_Bauabschnitte,
                   Resources.TSErfassungsRegelnName_Bauabschnitte_ToolTip, getTeilstrecken, optionsGetter)
        {
        }

        /// <summary>
        /// A BauabschnittId that equals the placeholder text is treated the same as an unset one.
        /// </summary>
        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            return new BauabschnittGruppe(string.IsNullOrEmpty(teilstrecke.Merkmale.BauabschnittId)
                                              ? IdBauabschnittNichtGesetzt
                                              : teilstrecke.Merkmale.BauabschnittId);
        }

        private class BauabschnittGruppe : AnalyseGruppe
        {
            public BauabschnittGruppe(string gruppenId) : base(gruppenId)
            {
            }

            public override int CompareTo(object obj)
            {
                // Anything that is not an AnalyseGruppe, null included, sorts after this group.
                if (!(obj is AnalyseGruppe other))
                {
                    return -1;
                }

                // Two placeholder groups compare as equal. A placeholder compared with a named
                // section returns 1, so the placeholder goes last.
                if (GruppenId == IdBauabschnittNichtGesetzt)
                {
                    return other.GruppenId != IdBauabschnittNichtGesetzt ? 1 : 0;
                }

                if (other.GruppenId == IdBauabschnittNichtGesetzt)
                {
                    return -1;
                }

                // For example, "b", the placeholder and "A" are ordered as "A", then "b", then the
                // placeholder.
                return string.Compare(GruppenId, other.GruppenId, StringComparison.CurrentCultureIgnoreCase);
            }
        }
    }
}
