/*
 * Finds where a walk of the non-potable network begins, with the media NPW and
 * ColdAndHotWater from NpwNavigator. Three predicates go to the base search: transfer points
 * (start parts, safety separation stations and both FK5 kinds), outlets of pressure stages not
 * tied in, and the NPW-side connection of a RohrTrennerPwNpw. The search for starting
 * connections inside a part passes false to the base overload and leaves its result unfiltered.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5_deprecated;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Rohrtrenner;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    public class NpwAnschlussErmittlungsFilter : AnschlussErmittlungsFilter
    {
        #region Constructors

        public NpwAnschlussErmittlungsFilter()
            : base(new NpwNavigator())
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
                        IstAusgangVonNichtAngebundenerDruckstufe,
                        IstRohrTrennerPwNpwPredicate);

            bool IstÜbergabePunkt(Anschluss anschluss)
            {
                // Start parts are recognised on the Einbauteil itself and the other three kinds on
                // its main part. The main-part checks need the Einbauteil to be a RohrnetzBauteil,
                // or the cast throws. Both FK5 and FK5_2Zuläufe are listed, so either kind of FK5
                // main part marks a transfer point.
                return anschluss.Einbauteil is IStartBauteil
                       || ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is Sicherheitstrennstation
                       || ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is FK5
                       || ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is FK5_2Zuläufe;
            }

            bool IstRohrTrennerPwNpwPredicate(Anschluss anschluss)
            {
                // Any main part other than RohrTrennerPwNpw gives false before the medium is read.
                if (!(((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is RohrTrennerPwNpw))
                {
                    return false;
                }

                // Of the separator's connections only the NPW one qualifies; all its
                // other connections give false.
                return anschluss.Medium == Medium.NPW;
            }
        }

        private bool IstAusgangVonNichtAngebundenerDruckstufe(Anschluss anschluss)
        {
            // The rule matches the other filters: false for anything but a
            // DruckRegulierungsStartBauteil, false when its consumer side has two or more attached
            // parts, and true for one or none.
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
