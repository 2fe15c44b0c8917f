/*
 * Builds the Dutch-language messages for design checks on flat transfer stations, thermostatic
 * valves, thermal separators, building-services numbers, water heaters, softeners, pressure
 * reducers, coolers and ring mains. Each static method takes the values to show as already
 * formatted strings and returns a new DitaText. It passes three arguments: a one-line summary, a
 * complete HTML page that wraps a detail paragraph, and the method's own name as a string. The
 * methods share no state and depend on no call order. Every page repeats the same head, stylesheet
 * link and inline font rule, so a layout change has to be made in each method.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
#pragma warning disable SA1204 // Static elements should appear before instance elements
    /// <summary>
    /// Holds no fields, so every call builds a fresh DitaText from its arguments and the same
    /// arguments give the same texts. The HTML is a verbatim interpolated string, where doubled
    /// quotes produce one quote and doubled braces produce the literal braces of the CSS rule. Any
    /// brace added to the markup must therefore be doubled too.
    /// </summary>
    public static class DitaTextFactory
    {
        #region ThermostationBemerkung

        /// <summary>
        /// Reports a cold-water inlet temperature that is above the required PWH temperature. Both
        /// temperatures go to both texts.
        /// </summary>
        public static DitaText ThermostationEintrittsTemperaturGroesserAustritt(string eintrittstemperatur, string pwhtemperatur)
        {
            // The summary and the paragraph have different wording, but each formats {0} as the
            // inlet temperature and {1} as the PWH temperature. The paragraph also adds a remedy
            // sentence. For example, "65 °C" and "60 °C" give "(65 °C) is hoger dan de vereiste
            // PWH-temperatuur (60 °C)". The third argument is the method name spelled out as a
            // literal, so renaming the method leaves it unchanged.
            return new DitaText(string.Format("De koudwaterintredetemperatuur van het flat transfer station ({0}) is hoger dan de vereiste PWH-temperatuur ({1}).", eintrittstemperatur, pwhtemperatur),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("De koudwaterinlaattemperatuur van het station voor vlakke overdracht ({0}) is hoger dan de vereiste PWH-temperatuur ({1}). Corrigeer de temperatuur bij uw warmte-opwekking.", eintrittstemperatur, pwhtemperatur)}</p>
    </div>
  </body>
</html>", "ThermostationEintrittsTemperaturGroesserAustritt");
        }

        /// <summary>
        /// Takes no parameters, so the message never varies. The paragraph is the same literal as
        /// the summary, inserted into the page through an interpolation hole.
        /// </summary>
        public static DitaText ThermostationDruckverlustUeberschritten()
        {
            return new DitaText("Maximaal drukverlies in het flat transfer station overschreden",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Maximaal drukverlies in het flat transfer station overschreden"}</p>
    </div>
  </body>
</html>", "ThermostationDruckverlustUeberschritten");
        }

        /// <summary>
        /// Reports that the required power exceeds what the selected station can supply.
        /// </summary>
        public static DitaText ThermostationLeistungUeberschritten(string leistung)
        {
            // The power string is inserted as given and no unit is appended, so the caller must
            // include one. The paragraph gives only the remedy, so the power value appears only in
            // the summary.
            return new DitaText(string.Format("Het geselecteerde station voor vlakke overdracht kan het vereiste vermogen van {0} niet dekken.", leistung),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Verdeel het vermogen over meerdere apparaten of verlaag het warmwatervermogen.", leistung)}</p>
    </div>
  </body>
</html>", "ThermostationLeistungUeberschritten");
        }

        /// <summary>
        /// Reports a heating-circuit flow temperature below the required PWH temperature.
        /// </summary>
        public static DitaText ThermostationVorlaufKleinerPwhTemperatur(string vorlauftemperatur, string pwhtemperatur)
        {
            // Unlike the inlet-temperature message, the values here are not in parentheses. {0} is
            // the flow temperature and {1} the PWH temperature, in both the summary and the
            // paragraph. The paragraph also adds a sentence asking for a higher generator
            // temperature.
            return new DitaText(string.Format("De vertrektemperatuur van het verwarmingscircuit {0} is lager dan de vereiste PWH-temperatuur {1}.", vorlauftemperatur, pwhtemperatur),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("De vertrektemperatuur van het verwarmingscircuit {0} is lager dan de vereiste PWH-temperatuur {1}. Verhoog de temperatuur van de warmte-opwekking.", vorlauftemperatur, pwhtemperatur)}</p>
    </div>
  </body>
</html>", "ThermostationVorlaufKleinerPwhTemperatur");
        }

        /// <summary>
        /// Has no parameters. It covers a station drawn with circulation but with no circulation
        /// pipe connected.
        /// </summary>
        public static DitaText ThermostationZirkulationNichtAngeschlossen()
        {
            // The paragraph is built from a nested verbatim interpolated string with no holes. It
            // puts an unordered list inside the p element, so the paragraph holds block markup
            // rather than plain text.
            return new DitaText("Er is een plat overdrachtstation met circulatie getekend, maar er is geen circulatieleiding aangesloten.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Let op  <ul>
  <li>Door gebruik te maken van de component 'Appartementoverlaadstation met circulatieaansluiting' wordt automatisch een pomp opgenomen in het materiaalextract.</li>
</ul>"}</p>
    </div>
  </body>
</html>", "ThermostationZirkulationNichtAngeschlossen");
        }

        /// <summary>
        /// Reports that no peak flow was entered for the named component.
        /// </summary>
        public static DitaText ThermostationOhneSpitzendurchfluss(string bauteil)
        {
            // The summary places the component name at {0}. The paragraph has no placeholder and
            // states that a fixed 35 kW drinking-water power was used instead, so the name appears
            // only in the summary.
            return new DitaText(string.Format("Er is geen piekdebiet ingevoerd in {0}.", bauteil),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Er is geen piekdebiet ingevoerd in het vlakke overlaadstation. Daarom is een drinkwatervermogen van 35 kW berekend in overeenstemming met VDI 2072.", bauteil)}</p>
    </div>
  </body>
</html>", "ThermostationOhneSpitzendurchfluss");
        }

        /// <summary>
        /// Reports a PWH peak volume flow greater than the maximum draw-off flow. Both flows are
        /// strings formatted by the caller.
        /// </summary>
        public static DitaText ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(string spitzenvolumenstrom, string entnahmevolumenstrom)
        {
            // The summary renders, for example, "2.5 l/s" and "2.0 l/s" as "(2.5 l/s, max. 2.0
            // l/s)". The paragraph passes a verbatim interpolated list through string.Format. Any
            // literal brace added to that list would pass through two unescaping steps and would
            // need to be written as four braces to survive both.
            return new DitaText(string.Format("De PWH piekvolumestroom bij het platte overdrachtsstation is groter dan de max. flow tappunt ({0}, max. {1}).", spitzenvolumenstrom, entnahmevolumenstrom),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format($@"Controleer       <ul>
  <li>het geselecteerde thuisoverlaadstation en het toegestane onttrekkingsdebiet</li>
  <li>de onttrekkingsvolumestromen PWH</li>
  <li>het leidingwerk</li>
</ul>", spitzenvolumenstrom, entnahmevolumenstrom)}</p>
    </div>
  </body>
</html>", "ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom");
        }

        /// <summary>
        /// Has no parameters. It states that the station may be used only with water and, in the
        /// paragraph, points to the fluid setting in the heating options.
        /// </summary>
        public static DitaText ThermostationUnzulaessigesFluid()
        {
            // Here the HTML literal starts on the same line as the summary, unlike most methods.
            // The result is the same: the page text begins with a line break.
            return new DitaText("Het platte overdrachtstation mag alleen met water worden gebruikt.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Het platte overdrachtstation mag alleen met water worden gebruikt. Stel 'Water' in als vloeistof bij de verwarmingsopties."}</p>
    </div>
  </body>
</html>", "ThermostationUnzulaessigesFluid");
        }
        #endregion

        #region ThermostatventilBemerkung
        /// <summary>
        /// Reports a passing check, with both bounds of the valve-authority range inserted into
        /// each text.
        /// </summary>
        public static DitaText ThermostatVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
        {
            // The bounds are placed around a hyphen with a percent sign after them, so callers
            // pass plain numbers without a percent sign. For example, "25" and "75" give
            // "gezagsbereik van 25-75%". Summary and paragraph are identical.
            return new DitaText(string.Format("Alle thermostatische afsluiters bevinden zich in het gezagsbereik van {0}-{1}%.", autoritaetMin, autoritaetMax),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Alle thermostatische afsluiters bevinden zich in het gezagsbereik van {0}-{1}%.", autoritaetMin, autoritaetMax)}</p>
    </div>
  </body>
</html>", "ThermostatVentileInAutoritaetsBereich_Success");
        }

        /// <summary>
        /// Has no parameters. It reports a thermostatic valve that is not in the same connecting
        /// section as its radiator, using the same sentence in both texts.
        /// </summary>
        public static DitaText ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke()
        {
            return new DitaText("De thermostatische afsluiter bevindt zich niet in dezelfde sectie (aansluitleiding) als de bijbehorende radiator.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"De thermostatische afsluiter bevindt zich niet in dezelfde sectie (aansluitleiding) als de bijbehorende radiator."}</p>
    </div>
  </body>
</html>", "ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke");
        }
        #endregion

        #region Thermotrenner
        /// <summary>
        /// Recommends a thermally separated mounting block for a wall connection. The consumer
        /// description goes into the summary.
        /// </summary>
        public static DitaText ThermotrennerEinbauEmpfehlung(string verbraucher_Description)
        {
            // The description appears in parentheses in the summary only. The paragraph's format
            // string has no placeholder and ends with trailing spaces, which are kept inside the p
            // element.
            return new DitaText(string.Format("De wandaansluiting is niet thermisch gescheiden ({0}).", verbraucher_Description), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Om ongewenste warmteoverdracht van PWH naar PWC te voorkomen, wordt aanbevolen een montageblok met thermische onderbreking te plannen.   ", verbraucher_Description)}</p>
    </div>
  </body>
</html>", "ThermotrennerEinbauEmpfehlung");
        }

        /// <summary>
        /// Has no parameters. The summary names an incomplete thermal-separation block and the
        /// paragraph asks for its second half to be filled in.
        /// </summary>
        public static DitaText ThermotrennerBlockNichtVollstaendig()
        {
            return new DitaText("Warmtescheidingsblok niet compleet", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Vul de tweede helft van het montageblok van de thermische afscheider in."}</p>
    </div>
  </body>
</html>", "ThermotrennerBlockNichtVollstaendig");
        }
        #endregion

        #region TgaNummerPruefer
        /// <summary>
        /// Reports a duplicated building-services number. The PascalCase parameter name is kept as
        /// it stands.
        /// </summary>
        public static DitaText TgaNummerNichtEindeutig(string TgaNummer)
        {
            // The same format goes to both texts, so "A-12" yields "Het TGA-nummer A-12 is niet
            // uniek." in the summary and in the paragraph. The value is inserted without any
            // checking, so an empty string leaves a double space.
            return new DitaText(string.Format("Het TGA-nummer {0} is niet uniek.", TgaNummer),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Het TGA-nummer {0} is niet uniek.", TgaNummer)}</p>
    </div>
  </body>
</html>", "TgaNummerNichtEindeutig");
        }
        #endregion


        #region TrwTransformationsstationBemerkung
        /// <summary>
        /// Reports a boiler flow temperature below the required hot-water temperature.
        /// </summary>
        public static DitaText TweVorlaufTemperaturKleinerAlsPwhEntnahme(string VorlaufTemperatur, string PwhTemperatur)
        {
            // {0} is the flow temperature and {1} the required hot-water temperature, both in
            // parentheses in the summary. The paragraph only advises matching the temperatures and
            // using a mixing valve, so neither value appears in it.
            return new DitaText(string.Format("De aanvoertemperatuur bij de boiler ({0}) is lager dan de vereiste warmwatertemperatuur ({1}).", VorlaufTemperatur, PwhTemperatur),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Breng de aanvoertemperatuur van de aanvoerleiding en de boiler op gelijke hoogte. Gebruik een mengkraan om de aanvoertemperatuur te regelen.", VorlaufTemperatur, PwhTemperatur)}</p>
    </div>
  </body>
</html>", "TweVorlaufTemperaturKleinerAlsPwhEntnahme");
        }

        /// <summary>
        /// Reports a component connected to heating that has no heating capacity entered.
        /// </summary>
        public static DitaText TweMitHeizungsAnbindungOhneLeistung(string bauteil)
        {
            // The component name is wrapped in single quotes in the summary. The paragraph is a
            // fixed instruction to adjust the heating power.
            return new DitaText(string.Format("De verwarmingscapaciteit ontbreekt in component '{0}'.", bauteil),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Pas het verwarmingsvermogen aan.", bauteil)}</p>
    </div>
  </body>
</html>", "TweMitHeizungsAnbindungOhneLeistung");
        }
        #endregion

        /// <summary>
        /// Reports that a cold-water sampling point exists at the inlet of the named water heater.
        /// It pairs with the next method, which reports the opposite case.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweVorhanden(string trinkwassererwärmer)
        {
            // The summary appends a bracketed standard and section reference after the formatted
            // sentence. The paragraph repeats the sentence with the heater name but without the
            // reference.
            return new DitaText(string.Format("PWC-bemonsteringspunt beschikbaar bij de inlaat van {0}. [DIN 1988-200 | Paragraaf 3.9]", trinkwassererwärmer),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("PWC monsternamepunt beschikbaar bij de inlaat van {0}.", trinkwassererwärmer)}</p>
    </div>
  </body>
</html>", "TW_PwcProbenahmestelleEintrittTweVorhanden");
        }

        /// <summary>
        /// Mirrors the previous method for a missing sampling point. It takes the same single
        /// heater-name argument.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            // As in the paired method, only the summary carries the bracketed standard reference,
            // and both texts insert the heater name at {0}.
            return new DitaText(string.Format("PWC-bemonsteringspunt bij inlaat van {0} niet beschikbaar. [DIN 1988-200 | Paragraaf 3.9]", trinkwassererwärmer),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("PWC bemonsteringspunt bij de inlaat van {0} niet beschikbaar.", trinkwassererwärmer)}</p>
    </div>
  </body>
</html>", "TW_PwcProbenahmestelleEintrittTweNichtVorhanden");
        }

        /// <summary>
        /// Reports a simultaneity factor for the individual usage types that is below 100 percent.
        /// </summary>
        public static DitaText TrinkwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
        {
            // The factor is followed by a literal percent sign, so callers pass a bare number:
            // "80" gives "(80%)". A percent sign in the format string needs no escaping, unlike
            // braces.
            return new DitaText(string.Format("De waarde waarmee de flows van de individuele gebruikstypen worden berekend, is minder dan 100% ({0}%).", Faktor),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("De waarde waarmee de flows van de individuele gebruikstypen worden berekend, is minder dan 100% ({0}%).", Faktor)}</p>
    </div>
  </body>
</html>", "TrinkwasserFaktorGleichzeitigkeitKleiner100");
        }

        #region DGT 
        /// <summary>
        /// Has no parameters. It asks for the water hardness to be entered in the start component
        /// or the options before a softening system can be designed.
        /// </summary>
        public static DitaText TW_EnthaerterOhneWasserhaerte()
        {
            return new DitaText("Voor een correct ontwerp van het onthardingssysteem moet de waterhardheid worden ingevoerd in het startonderdeel of in de opties.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Voor een correct ontwerp van het onthardingssysteem moet de waterhardheid worden ingevoerd in het startonderdeel of in de opties."}</p>
    </div>
  </body>
</html>", "TW_EnthaerterOhneWasserhaerte");
        }
        /// <summary>
        /// Reports that the maximum permitted softening has been exceeded. The parameters are the
        /// maximum and the hardness difference.
        /// </summary>
        public static DitaText TW_MaximalZulässigeEnthärtung(string wasserhärteMax, string wasserhärteDifferenz)
        {
            // {0} is the maximum and {1} the difference, shown in parentheses. The paragraph asks
            // the user to check the sodium input and the drinking-water limits, with no
            // placeholder, so both values appear only in the summary.
            return new DitaText(string.Format("De maximaal toegestane ontharding van {0} is overschreden ({1}).", wasserhärteMax, wasserhärteDifferenz),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Controleer de invoer van het natriumgehalte en de toegestane grenswaarden van de Drinkwaterverordening.", wasserhärteMax, wasserhärteDifferenz)}</p>
    </div>
  </body>
</html>", "TW_MaximalZulässigeEnthärtung");
        }

        #endregion

        #region Diagramm
        /// <summary>
        /// Reports a pressure-reducer outlet pressure that the selected product cannot be set to.
        /// The parameters are the pressure and both ends of the setting range.
        /// </summary>
        public static DitaText TW_DruckmindererHinterdruck(string ausgangsdruck, string einstellbereichMin, string einstellbereichMax)
        {
            // The unit hPa is appended only after the outlet pressure. The range is shown in
            // brackets with no unit, so "4000", "1500" and "6000" give "4000 hPa ... [Instelbereik
            // 1500 - 6000]". The paragraph is a fixed request to check the product settings.
            return new DitaText(string.Format("De uitgangsdruk van {0} hPa kan niet worden ingesteld met het geselecteerde product. [Instelbereik {1} - {2}].", ausgangsdruck, einstellbereichMin, einstellbereichMax),
               $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Controleer de productinstellingen.", ausgangsdruck, einstellbereichMin, einstellbereichMax)}</p>
    </div>
  </body>
</html>", "TW_DruckmindererHinterdruck");
        }
        #endregion

        #region Talrovel.Stateengine.Knoten.Hydronic.Trinkwasser.DxD.Tzk

        /// <summary>
        /// Has no parameters. It reports a drawing error in which no connection was found between a
        /// section and the cold-water cooler.
        /// </summary>
        public static DitaText TW_KeineVerbindungZuPwcKuehler()
        {
            // The paragraph is the generic instruction to check the drawing, the same as the next
            // method's, so only the summary tells the two messages apart.
            return new DitaText("Fout in tekening: geen verbinding gevonden tussen sectie en koudwaterkoeler.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Controleer de tekening."}</p>
    </div>
  </body>
</html>", "TW_KeineVerbindungZuPwcKuehler");
        }

        /// <summary>
        /// Has no parameters. It reports that the first inliner section is included in more than
        /// one circulation loop, where only one is allowed.
        /// </summary>
        public static DitaText TW_InlinerTsInMehrAls1Kreis()
        {
            return new DitaText("De eerste inliner-sectie mag alleen worden opgenomen in één circulatieleiding.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Controleer de tekening."}</p>
    </div>
  </body>
</html>", "TW_InlinerTsInMehrAls1Kreis");
        }

        #endregion
        #region Telviro

        /// <summary>
        /// Reports a flow rate above the limiter capacity of one inlet, with both values in litres
        /// per minute.
        /// </summary>
        public static DitaText TW_Fk5_2ZulaeufeAnschliessen(string förderstromInLtrProMin, string durchflussMengenBegrenzungInLtrProMin)
        {
            // Both values are followed by the literal unit l/min, so callers pass bare numbers:
            // "30" and "20" read "30 l/min" and "20 l/min". The paragraph only says to use both
            // inlets.
            return new DitaText(string.Format("De stroomsnelheid van {0} l/min overschrijdt de flowbegrenzer van {1} l/min van één inlaat.", förderstromInLtrProMin, durchflussMengenBegrenzungInLtrProMin),
               $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Gebruik beide inlaten.", förderstromInLtrProMin, durchflussMengenBegrenzungInLtrProMin)}</p>
    </div>
  </body>
</html>", "TW_Fk5_2ZulaeufeAnschliessen");
        }

        /// <summary>
        /// Has no parameters. It is a positive finding that all ring mains have turbulent flow
        /// through flushing systems or flushing-relevant consumers.
        /// </summary>
        public static DitaText TW_AlleRingeTurbulentDurchstroemt()
        {
            // The summary ends with a bracketed tag that the paragraph leaves out. Otherwise the
            // two sentences are the same.
            return new DitaText("Een turbulente stroming door alle ringleidingen wordt gegarandeerd door automatische spoelsystemen of spoelrelevante verbruikers. [TELVIRO]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Een turbulente stroming door alle ringleidingen wordt gegarandeerd door automatische spoelsystemen of spoelrelevante verbruikers."}</p>
    </div>
  </body>
</html>", "TW_AlleRingeTurbulentDurchstroemt");
        }

        /// <summary>
        /// Reports that a component type not allowed in the supply line to a membrane expansion
        /// vessel was found there.
        /// </summary>
        public static DitaText TW_AbsperrungVorMag(string bauteilName)
        {
            // The type name is quoted in both texts, and only the summary carries the trailing
            // bracketed tag.
            return new DitaText(string.Format("De aanvoerleiding naar een membraanexpansievat mag geen componenten bevatten van het type '{0}'. [TELVIRO]", bauteilName),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("De aanvoerleiding naar een membraanexpansievat mag geen componenten bevatten van het type '{0}'.", bauteilName)}</p>
    </div>
  </body>
</html>", "TW_AbsperrungVorMag");
        }

        /// <summary>
        /// Reports a chiller too small for the required power.
        /// </summary>
        public static DitaText TW_KaelteErzeugerZuKlein(string leistungInkW)
        {
            // No unit is appended after {0}, so the power string is shown exactly as the caller
            // formats it. The paragraph suggests a larger chiller or a customer-supplied one and
            // contains no placeholder.
            return new DitaText(string.Format("De geselecteerde koelmachine kan niet het vereiste vermogen van {0} leveren.", leistungInkW),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Selecteer een grotere koelmachine of sluit een door de klant geleverde koelmachine aan.", leistungInkW)}</p>
    </div>
  </body>
</html>", "TW_KaelteErzeugerZuKlein");
        }

        /// <summary>
        /// Has no parameters. It calls for shut-off valves directly before and after a separation
        /// station for maintenance work.
        /// </summary>
        public static DitaText TW_AbsperrungVorNachTrennstation()
        {
            // The summary states the requirement with a bracketed tag, while the paragraph words
            // it as a recommendation. The two texts therefore differ in wording, not only in the
            // tag.
            return new DitaText("Voor onderhoudswerkzaamheden moeten direct voor en na een scheidingsstation afsluiters aanwezig zijn. [TELVIRO]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Telviro raadt aan om voor en achter een scheidingsstation een afsluiter te plannen voor onderhoudswerkzaamheden."}</p>
    </div>
  </body>
</html>", "TW_AbsperrungVorNachTrennstation");
        }

        /// <summary>
        /// Reports that a section entering a floor distributor has too large a nominal diameter.
        /// </summary>
        public static DitaText TW_EtagenverteilerFalschEingebaut(string teilstreckenNennweite)
        {
            // "DN " is prefixed to the value, so callers pass the bare size: "50" gives "DN 50".
            // The paragraph explains the rule on inlet diameter and floor-only mounting, and does
            // not include the value.
            return new DitaText(string.Format("Nominale diameter DN {0} te groot bij de inlaat van de verdiepingsverdeler", teilstreckenNennweite),
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Houd er rekening mee dat een verdiepingsverdeler alleen bedoeld is voor montage binnen een verdieping. De nominale diameter van het inkomende deel mag niet groter zijn dan de nominale diameter van de inlaat van de verdeler.", teilstreckenNennweite)}</p>
    </div>
  </body>
</html>", "TW_EtagenverteilerFalschEingebaut");
        }
        #endregion
    }
#pragma warning restore SA1204 // Static elements should appear before instance elements
}
