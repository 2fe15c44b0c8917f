/*
 * Tells the base chain recognition which Teilstrecken count as return and which as supply when
 * heating chains are linked. Air Teilstrecken answer true to both the return and the supply check,
 * so they can join either side. The strict return check has no air shortcut and relies only on the
 * extension method.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Fließwege
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Teilstrecken.Extensions;
    using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
    using Talrovel.Core.Hydraulic.Teilstrecken;

    public class HeizungsTeilstreckenKettenErkennungsRegel : TeilstreckenKettenErkennungsRegel
    {
        public HeizungsTeilstreckenKettenErkennungsRegel(ITeilstreckenVerkettungsValidierer teilstreckenVerkettungsValidierer)
            : base(teilstreckenVerkettungsValidierer)
        {
        }

        protected override bool IstRücklaufTeilstrecke(Teilstrecke teilstrecke)
        {
            if (teilstrecke.Medium == Medium.Luft)
            {
                return true;
            }

            // the heating media (HeizwasserRücklauf, ...) that the base's medium list does not hold
            return teilstrecke.IstRücklaufTeilstrecke();
        }

        /// <summary>
        /// Without the air shortcut an air Teilstrecke counts here only if the extension method
        /// reports it as return.
        /// </summary>
        protected override bool IstReineRücklaufTeilstrecke(Teilstrecke teilstrecke)
        {
            return teilstrecke.IstRücklaufTeilstrecke();
        }

        protected override bool IstVorlaufTeilstrecke(Teilstrecke teilstrecke)
        {
            if (teilstrecke.Medium == Medium.Luft)
            {
                return true;
            }

            // Any non-air Teilstrecke that is not return is treated as supply.
            return !teilstrecke.IstRücklaufTeilstrecke();
        }
    }
}
