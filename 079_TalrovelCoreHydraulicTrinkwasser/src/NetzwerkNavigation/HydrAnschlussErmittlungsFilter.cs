/*
 * Finds where a walk of the fire-fighting and combined cold/hot network begins, using the media of
 * its HydrNavigator. GetAnfangsAnschlüsse hands the base search those media and two predicates.
 * One accepts start parts and fire-fighting transfer stations. The other accepts the outlet of a
 * pressure stage whose consumer side holds at most one attached part.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    public class HydrAnschlussErmittlungsFilter : AnschlussErmittlungsFilter
    {
        #region Constructors

        public HydrAnschlussErmittlungsFilter()
            : base(new HydrNavigator())
        {
        }

        #endregion Constructors

        #region Methods

        protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
        {
            return this.ErmittleAnfangsAnschlüsse(
                        netzwerk,
                        this.NetworkNavigator.BesuchbareMedien.ToArray(),
                        IstÜbergabePunkt,
                        IstAusgangVonNichtAngebundenerDruckstufe);

            // The IStartBauteil test runs first, so the RohrnetzBauteil cast is only reached for
            // other parts. For those, the cast throws if the Einbauteil is not a RohrnetzBauteil.
            bool IstÜbergabePunkt(Anschluss anschluss)
            {
                return anschluss.Einbauteil is IStartBauteil
                       || ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is Bauteile.Reihenbauteile.LWÜ.Löschwasserübergabestation;
            }
        }

        /// <summary>
        /// Any part that is not a DruckRegulierungsStartBauteil yields false at once.
        /// </summary>
        private bool IstAusgangVonNichtAngebundenerDruckstufe(Anschluss anschluss)
        {
            var start = anschluss.Einbauteil as DruckRegulierungsStartBauteil;
            if (start == null)
            {
                return false;
            }

            // das bypass darf anliegen
            if (start.DruckRegulierungsEinheit.Verbraucher.AngeschlosseneBauteile.Count() > 1)
            {
                // Two or more attached parts on the consumer side give false. A count of 1 (only
                // the bypass) or 0 falls through to true.
                return false;
            }

            return true;
        }

        protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
        {
            // Passes false as the flag of the base overload and, unlike the circulation filters,
            // applies no medium filter to the result.
            return this.SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, false);
        }

        #endregion Methods
    }
}
