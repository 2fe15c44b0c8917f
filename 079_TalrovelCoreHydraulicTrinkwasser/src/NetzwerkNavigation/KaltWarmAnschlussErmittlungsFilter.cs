/*
 * Finds where a walk of the cold, hot and combined cold/hot network begins, with media taken from
 * KaltWarmNavigator. Three predicates go to the base search: a start part as main part, the outlet
 * of a pressure stage not yet tied in, and any non-cold-water connection of a drinking-water
 * heater. The search for starting connections inside a part passes false to the base overload and
 * returns its result unfiltered.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    public class KaltWarmAnschlussErmittlungsFilter : AnschlussErmittlungsFilter
    {
        #region Constructors

        public KaltWarmAnschlussErmittlungsFilter()
            : base(new KaltWarmNavigator())
        {
        }

        #endregion Constructors

        #region Methods

        protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
        {
            bool SucheKaltWasserEinbindepunkt(Anschluss anschluss)
            {
                // Tests the main part, not the Einbauteil itself, and casts without a type check,
                // so each connection tested here must belong to a RohrnetzBauteil.
                return ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is IStartBauteil;
            }

            bool SucheTrinkwasserErwärmerAufSekundärseite(Anschluss anschluss)
            {
                // For a heater, a PWC connection is rejected and every other medium is
                // accepted, so a heater contributes its non-cold connections as starts but never
                // its cold-water connection.
                return ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is ITrinkwasserErwärmer &&
                       anschluss.Medium != Medium.PWC;
            }

            return this.ErmittleAnfangsAnschlüsse(
                netzwerk,
                this.NetworkNavigator.BesuchbareMedien.ToArray(),
                SucheKaltWasserEinbindepunkt,
                IstAusgangVonNichtAngebundenerDruckstufe,
                SucheTrinkwasserErwärmerAufSekundärseite);
        }

        private bool IstAusgangVonNichtAngebundenerDruckstufe(Anschluss anschluss)
        {
            // Only a DruckRegulierungsStartBauteil whose consumer side has at most one attached
            // part counts. For example, a lone bypass gives true, while two attached parts give
            // false.
            var start = anschluss.Einbauteil as DruckRegulierungsStartBauteil;
            if (start == null)
            {
                return false;
            }

            // das bypass darf anliegen
            if (start.DruckRegulierungsEinheit.Verbraucher.AngeschlosseneBauteile.Count() > 1)
            {
                return false;
            }

            return true;
        }

        protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
        {
            return this.SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, false);
        }

        #endregion Methods
    }
}
