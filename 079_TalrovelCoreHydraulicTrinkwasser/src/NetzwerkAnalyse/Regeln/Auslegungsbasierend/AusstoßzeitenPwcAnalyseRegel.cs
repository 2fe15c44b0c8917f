/*
 * Sorts cold-water (PWC) draw-off routes into colour-coded bands by their flush-out time
 * (Austoßzeit). The bands run in 5-second steps up to 30 s, with one band for longer times and an
 * "n.v." band for routes that cannot be judged. Execute fills the band list through BeforeExecute
 * before handing over to the base rule. TryGetGruppe reads that list, so it must exist before any
 * route is grouped. ShowInResult keeps only routes whose medium is PWC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

using Talrovel.Common.Services.Contracts.Analyse;

using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    /// <summary>Ausstoßzeitenanalyse für PWC</summary>
    internal class AusstoßzeitenPwcAnalyseRegel : EntnahmeFließwegAnalyseRegel
    {
        /// <summary>
        /// Bands in rising order of UpperLimit. TryGetGruppe takes the first band whose limit is
        /// not below the time and uses the band's list position as its sort value.
        /// </summary>
        private    List<AnalyseGroupInfo> _groupInfos;

        /// <summary>Initialisiert eine neue Instanz der <see cref="AusstoßzeitenPwcAnalyseRegel"/> Klasse.</summary>
        public AusstoßzeitenPwcAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.AusstoßzeitenPwcAnalyseRegel_PWC_Ausstoßzeiten, Resources.AusstoßzeitenPwcAnalyseRegel_PWC_Ausstoßzeiten_ToolTip, auslegungsErgebnis, optionsGetter)
        {
        }

        /// <summary>Methode, welche vor der Abarbeitung der Regel aufgerufen wird.</summary>
        protected void BeforeExecute()
        {
            // Rebuilt on every run. The last entry, "n.v.", has the lowest possible limit but sits
            // after the catch-all band, so the first-match search over times never reaches it. It
            // is found only by its limit value.
            _groupInfos = new List<AnalyseGroupInfo>
            {
                new AnalyseGroupInfo
                {
                    // Limits are inclusive seconds, so exactly 5 s still lands in this band.
                    UpperLimit = 5,
                    Farbe = Colors.DarkGreen,
                    LegendenText = " 0 - 5 s"
                },
                new AnalyseGroupInfo
                {
                    UpperLimit = 10,
                    Farbe = Colors.Green,
                    LegendenText = " 5 - 10 s"
                },
                new AnalyseGroupInfo
                {
                    UpperLimit = 15,
                    Farbe = Colors.LawnGreen,
                    LegendenText = " 10 - 15 s"
                },
                new AnalyseGroupInfo
                {
                    UpperLimit = 20,
                    Farbe = Colors.Yellow,
                    LegendenText = " 15 - 20 s"
                },
                new AnalyseGroupInfo
                {
                    UpperLimit = 25,
                    Farbe = Colors.Orange,
                    LegendenText = "20 - 25 s"
                },
                new AnalyseGroupInfo
                {
                    UpperLimit = 30,
                    Farbe = Colors.OrangeRed,
                    LegendenText = "25 - 30 s"
                },
                new AnalyseGroupInfo
                {
                    UpperLimit = TimeSpan.MaxValue.TotalSeconds,
                    Farbe = Colors.Red,
                    LegendenText = "> 30 s"
                },
                new AnalyseGroupInfo
                {
                    UpperLimit = TimeSpan.MinValue.TotalSeconds,
                    Farbe = Colors.Gray,
                    LegendenText = "n.v."
                }
            };
        }

        /// <summary>Versucht, die für einen Entnahmefließweg zugehörige Gruppe zu ermitteln.</summary>
        /// <param name="entnahmeFließweg">Entnahmefließweg</param>
        /// <param name="options">Optionen</param>
        protected override AnalyseGruppe TryGetGruppe(IPwcPwhEntnahmeFließweg entnahmeFließweg, TrinkwasserOptionen options)
        {
            var verbraucher = entnahmeFließweg.GetVerbraucher();

            // A route is judged only if its consumer is flagged for the 30-second rule or as
            // relevant for flushing; either flag suffices. Both casts require Merkmale to be
            // VerbraucherMerkmale.
            bool valid = ((VerbraucherMerkmale)verbraucher.Merkmale).Is30SekundenRegel | ((VerbraucherMerkmale)verbraucher.Merkmale).IstSpülrelevant;
            // Routes that fail this test, or lack a draw-off flow rate or a flush-out time, go to
            // the "n.v." band with sort value 7, its list position.
            if (!valid || !entnahmeFließweg.ZapfVolumenstrom.HasValue || !entnahmeFließweg.Austoßzeit.HasValue)
            {
                // Finds the "n.v." band by comparing its limit with TimeSpan.MinValue seconds
                // within a small tolerance, since the limits are doubles.
                AnalyseGroupInfo nv = _groupInfos.First(gi => Math.Abs(gi.UpperLimit - TimeSpan.MinValue.TotalSeconds) < 0.0001);
                return new AnalyseGruppe(nv.LegendenText)
                {
                    SortableValue = _groupInfos.IndexOf(nv),
                    Color = nv.Farbe
                };
            }

            TimeSpan ausstoßZeit = entnahmeFließweg.Austoßzeit.Value;
            // Example: 12.4 s passes the limits 5 and 10 and first fits 15. This gives " 10 - 15
            // s" in LawnGreen with sort value 2. Anything over 30 s falls to the TimeSpan.MaxValue
            // band.
            AnalyseGroupInfo dg = _groupInfos.First(agi => ausstoßZeit.TotalSeconds <= agi.UpperLimit);

            return new AnalyseGruppe(dg.LegendenText)
            {
                SortableValue = _groupInfos.IndexOf(dg),
                Color = dg.Farbe
            };
        }

        /// <summary>
        /// Gibt einen Wert zurück, der angibt, ob der übergebene Fließweg im Ergebnis angezeigt werden soll.
        /// </summary>
        /// <param name="fließweg">Zu prüfender Fließweg.</param>
        /// <returns>Wert, der angibt, ob der Fließweg im Ergebnis angezeigt werden soll.</returns>
        protected override bool ShowInResult(IPwcPwhEntnahmeFließweg fließweg)
        {
            return fließweg.Medium == Common.Domaintypes.Hydraulik.Medium.PWC;
        }

        /// <summary>Führt die Regel aus.</summary>
        /// <returns>Ergebnis</returns>
        public override RohrnetzAnalyseResult Execute()
        {
            // Runs before base.Execute so that _groupInfos exists when routes are grouped.
            BeforeExecute();
            return base.Execute();
        }
    }
}
