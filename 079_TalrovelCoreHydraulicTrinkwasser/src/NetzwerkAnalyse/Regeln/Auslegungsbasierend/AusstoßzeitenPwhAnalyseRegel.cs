/*
 * Sorts hot-water (PWH) draw-off routes into colour-coded bands by their flush-out time
 * (Austoßzeit), in 5-second steps up to 30 s plus one band for anything longer. Before a route is
 * banded, an injected service computes its draw-off flow rate where needed. The calculation mode
 * comes from the stagnation validation options. Execute builds the band list and only then passes
 * on to the base rule, and ShowInResult keeps only PWH routes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

using Talrovel.Common.Services.Contracts.Analyse;

using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    /// <summary>Ausstoßzeitenanalyse für PWH</summary>
    internal class AusstoßzeitenPwhAnalyseRegel : EntnahmeFließwegAnalyseRegel
    {
        /// <summary>
        /// Bands in rising order of UpperLimit. Unlike the cold-water rule's list, this one has no
        /// "n.v." band.
        /// </summary>
        private    List<AnalyseGroupInfo> _groupInfos;
        /// <summary>
        /// Computes draw-off flow rates for routes before their flush-out time is read.
        /// </summary>
        private readonly IAusstoßzeitErmittlungsService _ausstoßzeitErmittlungsService;

        /// <summary>Initialisiert eine neue Instanz der <see cref="AusstoßzeitenPwhAnalyseRegel"/> Klasse.</summary>
        public AusstoßzeitenPwhAnalyseRegel(IAusstoßzeitErmittlungsService ausstoßzeitErmittlungsService, IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.AusstoßzeitenPwhAnalyseRegel_PWH_Ausstoßzeiten, Resources.AusstoßzeitenPwhAnalyseRegel_PWH_Ausstoßzeiten_ToolTip, auslegungsErgebnis, optionsGetter)
        {
            _ausstoßzeitErmittlungsService = ausstoßzeitErmittlungsService;
        }

        /// <summary>Methode, welche vor der Abarbeitung der Regel aufgerufen wird.</summary>
        protected void BeforeExecute()
        {
            // Rebuilt on every Execute. The order matters because TryGetGruppe takes the first
            // band that fits and uses its position as the sort value.
            _groupInfos = new List<AnalyseGroupInfo>
            {
                new AnalyseGroupInfo
                {
                    // Limits are inclusive, so a time of exactly 5 s belongs to the first band.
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
                }
            };
        }

        /// <summary>Versucht, die für einen Entnahmefließweg zugehörige Gruppe zu ermitteln.</summary>
        /// <param name="entnahmeFließweg">Entnahmefließweg</param>
        /// <param name="options">Optionen</param>
        protected override AnalyseGruppe TryGetGruppe(IPwcPwhEntnahmeFließweg entnahmeFließweg, TrinkwasserOptionen options)
        {
            // hier wird wenn nötig der Zapfvolumenstrom berechnet (über `entnahmeFließweg.ZapfVolumenstrom`)
            _ausstoßzeitErmittlungsService.BerechneZapfvolumenstrom(entnahmeFließweg, options.StagnationBeiTerminierungsbauteilenValidierungsOptionen.AusstoßzeitBerechnungsArt);

            // A route with no flush-out time gets no group at all: null is returned instead of a
            // placeholder band.
            if (!entnahmeFließweg.Austoßzeit.HasValue)
            {
                return null;
            }

            // Example: 27 s first fits the limit 30, giving "25 - 30 s" in OrangeRed with sort
            // value 5. A time of 31 s reaches the TimeSpan.MaxValue band with sort value 6.
            AnalyseGroupInfo dg = _groupInfos.First(agi => entnahmeFließweg.Austoßzeit.Value.TotalSeconds <= agi.UpperLimit);

            return new AnalyseGruppe(dg.LegendenText)
            {
                SortableValue = _groupInfos.IndexOf(dg),
                Color = dg.Farbe
            };
        }

        /// <summary>Führt die Regel aus.</summary>
        /// <returns>Ergebnis</returns>
        public override RohrnetzAnalyseResult Execute()
        {
            // Must run before base.Execute, since TryGetGruppe reads _groupInfos.
            BeforeExecute();
            return base.Execute();
        }

        /// <summary>
        /// Gibt einen Wert zurück, der angibt, ob der übergebene Fließweg im Ergebnis angezeigt werden soll.
        /// </summary>
        /// <param name="fließweg">Zu prüfender Fließweg.</param>
        /// <returns>Wert, der angibt, ob der Fließweg im Ergebnis angezeigt werden soll.</returns>
        protected override bool ShowInResult(IPwcPwhEntnahmeFließweg fließweg)
        {
            // Routes of any other medium are left out of the result.
            return fließweg.Medium == Common.Domaintypes.Hydraulik.Medium.PWH;
        }
    }
}
