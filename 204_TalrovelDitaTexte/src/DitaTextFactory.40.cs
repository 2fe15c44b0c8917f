/*
 * Builds localized validation messages for piping-network checks. Each public static method
 * returns a new DitaText from three strings: a one-line Czech message, a complete HTML page
 * holding a longer Czech explanation, and a key equal to the method's own name. Cold and hot water
 * circulation, heating valves and expansion vessels, pressure, velocity and pipe sizing, bypasses,
 * and drainage rules are covered. The methods share no state and call nothing else in the file, so
 * they can be called in any order and each call builds its strings afresh. Parameters are strings
 * that are inserted exactly as given, so callers must format numbers and units themselves.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Statische Fabrik für DITA-Texte.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Zirkulationszweig ohne Volumenstrom in der Kaltwasser-Zirkulation.
        /// </summary>
        public static DitaText ZirkulationszweigOhneVolumenstromPwcc()
        {
            // Takes no arguments, so both the short text and the body are fixed. The HTML is a
            // verbatim interpolated string ($@): doubled quotes become single quotes, and the CSS
            // braces are doubled so they appear as single braces in the output. The paragraph is
            // inserted through an interpolation hole that holds only a constant literal. The last
            // argument repeats the method name, as in every method here. In this cold-water
            // variant, the body asks that the surrounding temperature be higher than the flow
            // temperature.
            return new DitaText(
                "Cirkulační větev bez cirkulačního objemového toku není povolena.",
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
        <p class=""p"">{"Zajistěte, aby alespoň jeden úsek cirkulační větve měl délku větší než 0. Kromě toho musí být průměrná teplota okolního prostředí v úsecích cirkulační studené vody vyšší než teplota průtoku."}</p>
    </div>
  </body>
</html>",
                "ZirkulationszweigOhneVolumenstromPwcc"
            );
        }

        /// <summary>
        /// Zirkulationszweig ohne Volumenstrom in der Warmwasser-Zirkulation.
        /// </summary>
        public static DitaText ZirkulationszweigOhneVolumenstromPwhc()
        {
            // Same short text as the cold-water variant above, and the same first body sentence
            // about a branch section longer than 0. The second sentence reverses the temperature
            // condition: in hot-water circulation sections, the surrounding temperature must be
            // lower than the flow temperature. The key string keeps the Pwhc suffix, which is what
            // separates the two messages that would otherwise share a short text.
            return new DitaText(
                "Cirkulační větev bez cirkulačního objemového toku není povolena.",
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
        <p class=""p"">{"Zajistěte, aby alespoň jeden úsek cirkulační větve měl délku větší než 0. Kromě toho musí být průměrná teplota okolního prostředí v úsecích cirkulační větve teplé vody nižší než teplota průtoku."}</p>
    </div>
  </body>
</html>",
                "ZirkulationszweigOhneVolumenstromPwhc"
            );
        }

        /// <summary>
        /// Zone regulating valve – radiators behind it lack a return screw fitting.
        /// </summary>
        public static DitaText ZonenregulierVentilFolgtKeineRücklaufverschraubung()
        {
            // Parameterless message whose short text and HTML paragraph are the same sentence:
            // radiators after a zone regulating valve should be connected with a return screw
            // fitting. If the wording changes, both literals need editing together, because
            // nothing ties them to each other.
            return new DitaText(
                "Otopná tělesa za zónovým regulačním ventilem by měla být připojena zpětným šroubením.",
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
        <p class=""p"">{"Otopná tělesa za zónovým regulačním ventilem by měla být připojena zpětným šroubením."}</p>
    </div>
  </body>
</html>",
                "ZonenregulierVentilFolgtKeineRücklaufverschraubung"
            );
        }

        /// <summary>
        /// Zone regulating valve – invalid thermostatic valve behind it.
        /// </summary>
        public static DitaText ZonenregulierVentilFolgtThermostatventil()
        {
            // Fixed message reporting an invalid thermostatic valve after a zone regulating valve.
            // The short text and the HTML paragraph hold identical literals, and the key matches
            // the method name.
            return new DitaText(
                "Neplatný termostatický ventil za zónovým regulačním ventilem.",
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
        <p class=""p"">{"Neplatný termostatický ventil za zónovým regulačním ventilem."}</p>
    </div>
  </body>
</html>",
                "ZonenregulierVentilFolgtThermostatventil"
            );
        }

        /// <summary>
        /// Too little pressure available in a subsection.
        /// </summary>
        public static DitaText ZuGeringerDruckInTeilstrecke(string Druckdifferenz)
        {
            // The one argument is interpolated into both strings, so both show the same value. For
            // example, passing "120 hPa" yields "…chybí 120 hPa. …" in the short text and in the
            // paragraph. The paragraph uses a nested $"…" hole, so the inner string is
            // interpolated before the outer verbatim template inserts it. A null argument is
            // interpolated as an empty string, leaving "chybí ." in both places.
            return new DitaText(
                $"Nedostatečný tlak v úseku: chybí {Druckdifferenz}. Kromě toho může docházet ke ztrátě tlaku v navazujících úsecích.",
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
        <p class=""p"">{$"Nedostatečný tlak v úseku: chybí {Druckdifferenz}. Kromě toho může docházet ke ztrátě tlaku v navazujících úsecích."}</p>
    </div>
  </body>
</html>",
                "ZuGeringerDruckInTeilstrecke"
            );
        }

        /// <summary>
        /// Not achievable pressure losses in circulation flow path.
        /// </summary>
        public static DitaText ZuGeringerDruckInTwZirkulationsFliessweg(string medium, string mittleresDruckGefaelle, string Fliessweg, string mindestWertDruckGefaelle)
        {
            // Only the short text uses medium, mittleresDruckGefaelle and Fliessweg. The HTML body
            // is a nested verbatim interpolated string holding a three-item checklist. Only
            // mindestWertDruckGefaelle appears in both strings: the short text prints it bare,
            // while the body follows it with the literal unit "hPa/m". A caller passing "3"
            // therefore gets "Minimální hodnota: 3." in the short text and "na 3 hPa/m" in the
            // list item. The list markup sits inside the outer <p> element exactly as written.
            return new DitaText(
                $"Průměrná tlaková ztráta nastavená v možnostech v části \"Circulation/{medium}', průměrná tlaková ztráta {mittleresDruckGefaelle} nelze v průtokové cestě udržet {Fliessweg} nelze udržet. Minimální hodnota: {mindestWertDruckGefaelle}.",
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
        <p class=""p"">{$@"     Zkontrolujte, zda   <ul>
  <li>zda byly v oběhu uvedeny jmenovité šířky.</li>
  <li>Zda je zvýšení hodnoty pro střední tlakovou ztrátu na {mindestWertDruckGefaelle} hPa/m je možné.         Upozorňujeme, že toto opatření by odpovídajícím způsobem zvýšilo tlak čerpadla.</li>
  <li>zda je možné zvýšit hodnotu pro maximální rychlost proudění v cirkulaci.</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                "ZuGeringerDruckInTwZirkulationsFliessweg"
            );
        }

        /// <summary>
        /// Minimum flow pressure not achieved in a flow path.
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg(string MinimalerFliessDruck, string Fliessweg, string FehlenderDruck)
        {
            // All three arguments appear only in the short text. For example, ("1 bar", "A-B",
            // "0.2 bar") produces "Minimální průtočný tlak 1 bar … cestě dosaženo A-B … Chybí 0.2
            // bar." The HTML body is a fixed seven-item checklist. Its nested $@ string has no
            // holes, so the arguments never reach it.
            return new DitaText(
                $"Minimální průtočný tlak {MinimalerFliessDruck} není v průtokové cestě dosaženo {Fliessweg} není dosaženo. Chybí {FehlenderDruck}.",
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
        <p class=""p"">{$@"     Zkontrolujte     <ul>
  <li>tlakové ztráty v průtokové cestě</li>
  <li>minimální přívodní tlak pmin(V)</li>
  <li>délku průtočné cesty (v případě potřeby upravte délky dílčích úseků podle skutečnosti)</li>
  <li>geometrii potrubní sítě (upřednostňuje se středový přívod do struktury potrubní sítě)</li>
  <li>požadavek na minimální průtočný tlak u hydraulicky nepříznivých odboček</li>
  <li>nastavení maximálních tlakových ztrát u spotřebičů ve variantách návrhu</li>
  <li>zda je požadován systém zvyšování tlaku (DEA)</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                "ZuGeringerFliesswegDruckEntnahmeFliessweg"
            );
        }

        /// <summary>
        /// Flow speed in manifold too high.
        /// </summary>
        public static DitaText ZuGrosseFliessGeschwInVerteiler(string fließGeschwindigkeitProdukt, string maxFließGeschwindigkeit)
        {
            // Both strings interpolate the same two arguments in the same order: the measured
            // manifold velocity first, then the permitted maximum after the sentence's full stop.
            // With ("2.1 m/s", "1.5 m/s"), the text ends "…rychlost proudění. 1.5 m/s." in the
            // short text and in the paragraph alike.
            return new DitaText(
                $"Rychlost proudění {fließGeschwindigkeitProdukt} v rozdělovači je větší než maximální přípustná rychlost proudění. {maxFließGeschwindigkeit}.",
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
        <p class=""p"">{$"Rychlost proudění {fließGeschwindigkeitProdukt} v rozdělovači je větší než maximální přípustná rychlost proudění. {maxFließGeschwindigkeit}."}</p>
    </div>
  </body>
</html>",
                "ZuGrosseFliessGeschwInVerteiler"
            );
        }

        /// <summary>
        /// Nominal diameter too small for hydrant pipe.
        /// </summary>
        public static DitaText ZuKleineNennweiteFuerHydrantenLeitung(string hydrantenTyp, string gewuenschteNennweite)
        {
            // The hydrant type and the required nominal diameter fill both strings identically.
            // The literal "DN " comes before the diameter, so callers pass only the number. For
            // example, ("Typ F", "50") renders "…potrubí Typ F potrubí o minimální světlosti DN 50
            // je vyžadováno."
            return new DitaText(
                $"Příliš malý jmenovitý průměr. Pro hydrantové potrubí {hydrantenTyp} potrubí o minimální světlosti DN {gewuenschteNennweite} je vyžadováno.",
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
        <p class=""p"">{$"Příliš malý jmenovitý průměr. Pro hydrantové potrubí {hydrantenTyp} potrubí o minimální světlosti DN {gewuenschteNennweite} je vyžadováno."}</p>
    </div>
  </body>
</html>",
                "ZuKleineNennweiteFuerHydrantenLeitung"
            );
        }

        /// <summary>
        /// Feed line from heat generator to safety valve too long.
        /// </summary>
        public static DitaText ZuleitungSicherheitsVentilZuLang(string maximaleLaenge, string aktuelleLaenge)
        {
            // Maximum and current lengths go into both strings in the same positions, so the
            // paragraph repeats the short text. Units are not added here; with ("10 m", "12.5 m"),
            // the text reads "…delší než. 10 m dlouhá. Současná délka: 12.5 m."
            return new DitaText(
                $"Potrubí od generátoru tepla k pojistnému ventilu nesmí být delší než. {maximaleLaenge} dlouhá. Současná délka: {aktuelleLaenge}.",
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
        <p class=""p"">{$"Potrubí od generátoru tepla k pojistnému ventilu nesmí být delší než. {maximaleLaenge} dlouhá. Současná délka: {aktuelleLaenge}."}</p>
    </div>
  </body>
</html>",
                "ZuleitungSicherheitsVentilZuLang"
            );
        }

        /// <summary>
        /// Too many components connected to T-piece.
        /// </summary>
        public static DitaText ZuvieleBauteileAnTStueck()
        {
            // Fixed message saying only one component may be connected at a T-piece connection.
            // The short text and the paragraph are the same literal, and the key equals the method
            // name.
            return new DitaText(
                "K přípojce T-kusu může být připojena pouze jedna součástka.",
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
        <p class=""p"">{"K přípojce T-kusu může být připojena pouze jedna součástka."}</p>
    </div>
  </body>
</html>",
                "ZuvieleBauteileAnTStueck"
            );
        }

        /// <summary>
        /// More than one bypass pipe connected.
        /// </summary>
        public static DitaText ZuvieleBypassLeitungen()
        {
            // Fixed message saying at most one bypass pipe may be connected to a flow section. The
            // same literal fills the short text and the HTML paragraph.
            return new DitaText(
                "K průtočnému úseku může být připojeno maximálně jedno obtokové potrubí.",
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
        <p class=""p"">{"K průtočnému úseku může být připojeno maximálně jedno obtokové potrubí."}</p>
    </div>
  </body>
</html>",
                "ZuvieleBypassLeitungen"
            );
        }

        /// <summary>
        /// Only 1 MAG needed in distribution system.
        /// </summary>
        public static DitaText ZuvieleHzMags()
        {
            // Unlike most parameterless methods here, the two texts differ. The short text says
            // exactly one membrane expansion vessel is required. The HTML paragraph explains that
            // a system with only one heat generator needs only one expansion vessel. The
            // multi-boiler case is handled by ZuvieleHzMagsMehrkessel.
            return new DitaText(
                "V distribučním systému je nutná přesně 1 membránová expanzní nádoba.",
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
        <p class=""p"">{"V rozvodné soustavě s pouze 1 tepelným generátorem je zapotřebí pouze 1 expanzní nádoba."}</p>
    </div>
  </body>
</html>",
                "ZuvieleHzMags"
            );
        }

        /// <summary>
        /// Multiple MAGs needed (multiple boilers).
        /// </summary>
        public static DitaText ZuvieleHzMagsMehrkessel(string BenötigteAnzahlMags)
        {
            // The required vessel count appears only in the short text. For example, "3" gives "V
            // distribučním systému 3 musí být nasazeny…". The paragraph uses an interpolated
            // string with no holes, giving the rule behind the count: one vessel per heat
            // generator plus one for the rest of the network.
            return new DitaText(
                $"V distribučním systému {BenötigteAnzahlMags} musí být nasazeny membránové expanzní nádoby.",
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
        <p class=""p"">{$"Pro každý tepelný generátor je nutná jedna expanzní nádoba. Jedna expanzní nádoba je nutná i pro zbytek sítě distribuční soustavy."}</p>
    </div>
  </body>
</html>",
                "ZuvieleHzMagsMehrkessel"
            );
        }

        /// <summary>
        /// Only 1 safety valve allowed per hydraulic distribution.
        /// </summary>
        public static DitaText ZuvieleHzSicherheitsVentile()
        {
            // Fixed message limiting each hydraulic distribution to at most one safety valve. The
            // short text and the paragraph share the same literal.
            return new DitaText(
                "Na jeden hydraulický rozvod může být vytažen maximálně 1 pojistný ventil.",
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
        <p class=""p"">{"Na jeden hydraulický rozvod může být vytažen maximálně 1 pojistný ventil."}</p>
    </div>
  </body>
</html>",
                "ZuvieleHzSicherheitsVentile"
            );
        }

        /// <summary>
        /// Too many mixer/PWH consumers behind thermostation.
        /// </summary>
        public static DitaText ZuVieleMischverbraucherHinterThermostation()
        {
            // The short text cites the VDI 2072 recommendation to count only the two largest PWH
            // consumers per dwelling unit. The paragraph gives the remedy instead: set the other
            // consumers' flow calculation to "ignorovat" or use the "Opravit" quick fix. That
            // literal is a regular string inside the hole, so \" yields plain quote characters.
            // Its leading and trailing spaces are kept in the HTML.
            return new DitaText(
                "Aby se snížila potřeba energie, doporučuje směrnice VDI 2072 zohlednit pouze dva největší spotřebiče PWH na bytovou jednotku.",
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
        <p class=""p"">{"   U ostatních spotřebičů nastavte výpočet průtoku na \"ignorovat\" nebo použijte rychlou funkci \"Opravit\", aby se zohlednily pouze dva největší spotřebiče PWH.    "}</p>
    </div>
  </body>
</html>",
                "ZuVieleMischverbraucherHinterThermostation"
            );
        }

        /// <summary>
        /// Too many zone regulating valves in one supply area.
        /// </summary>
        public static DitaText ZuvieleRegulierventileInVersorgungsbereich()
        {
            // Fixed message reporting too many regulating valves in one supply area. The same
            // literal serves as the short text and the paragraph.
            return new DitaText(
                "V jedné zásobovací oblasti je příliš mnoho regulačních ventilů.",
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
        <p class=""p"">{"V jedné zásobovací oblasti je příliš mnoho regulačních ventilů."}</p>
    </div>
  </body>
</html>",
                "ZuvieleRegulierventileInVersorgungsbereich"
            );
        }

        /// <summary>
        /// More than 2 return pipes connected at mixer bypass.
        /// </summary>
        public static DitaText ZuvieleRuecklaeufeAnBypass()
        {
            // Fixed message allowing at most two return sections at a mixer bypass. Short text and
            // paragraph are identical literals.
            return new DitaText(
                "K obtoku směšovače mohou být připojeny maximálně dvě sekce zpětného toku.",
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
        <p class=""p"">{"K obtoku směšovače mohou být připojeny maximálně dvě sekce zpětného toku."}</p>
    </div>
  </body>
</html>",
                "ZuvieleRuecklaeufeAnBypass"
            );
        }

        /// <summary>
        /// Too many recognized invalid ring loops.
        /// </summary>
        public static DitaText ZuVieleUngueltigeRingleitungen()
        {
            // Fixed message reporting too many recognised invalid ring lines. The short text and
            // the paragraph carry the same literal.
            return new DitaText(
                "Příliš mnoho rozpoznaných neplatných vyzváněcích linek.",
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
        <p class=""p"">{"Příliš mnoho rozpoznaných neplatných vyzváněcích linek."}</p>
    </div>
  </body>
</html>",
                "ZuVieleUngueltigeRingleitungen"
            );
        }

        /// <summary>
        /// Too many supply sections in bypass.
        /// </summary>
        public static DitaText ZuvieleVorlaufTeilstreckenImBypass()
        {
            // Fixed message saying at most one supply section may follow a bypass section. The
            // short text and paragraph are the same literal.
            return new DitaText(
                "Po objížděcím úseku může následovat maximálně jeden předjížděcí úsek.",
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
        <p class=""p"">{"Po objížděcím úseku může následovat maximálně jeden předjížděcí úsek."}</p>
    </div>
  </body>
</html>",
                "ZuvieleVorlaufTeilstreckenImBypass"
            );
        }

        /// <summary>
        /// Flow speed out of permissible range in drain water pressure line.
        /// </summary>
        public static DitaText AW_DruckleitungFließgeschwindigkeitsbereichverlassen(string geschwMin, string geschwMax, string fließgeschwindigkeit)
        {
            // The short text shows the permitted range and the actual value, followed by a DIN EN
            // 12056-4 clause tag. With ("0.7 m/s", "2.3 m/s", "2.5 m/s"), it renders "…rozsah 0.7
            // m/s - 2.3 m/s (2.5 m/s). [DIN EN 12056-4 | odst. 6.1]". The paragraph uses only the
            // two bounds, and the measured value does not appear in the body.
            return new DitaText(
                $"Rychlost proudění je mimo přípustný rozsah {geschwMin} - {geschwMax} ({fließgeschwindigkeit}). [DIN EN 12056-4 | odst. 6.1]",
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
        <p class=""p"">{$"Kromě rozměrů uvedených v normě EN 12056-2 musí být zajištěno, aby rychlost proudění v tlakovém potrubí byla {geschwMin} nesmí klesnout pod nebo {geschwMax} nesmí být překročena."}</p>
    </div>
  </body>
</html>",
                "AW_DruckleitungFließgeschwindigkeitsbereichverlassen"
            );
        }

        /// <summary>
        /// Pressure line connected to unvented connection.
        /// </summary>
        public static DitaText AW_DruckleitungInunbelüftetemAnschluss()
        {
            // Fixed message with a DIN EN 12056-4 clause tag in the short text. The paragraph adds
            // the rule: lifting-unit pressure lines must not join a drain stack and must connect
            // to a vented ground or collecting pipe.
            return new DitaText(
                "Nepřípustné připojení tlakového potrubí. [DIN EN 12056-4 | odst. 5.2]",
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
        <p class=""p"">{"Tlakové potrubí zvedacích jednotek odpadní vody nesmí být připojeno ke svodovému potrubí odpadní vody, ale musí být vždy připojeno k odvětrávanému zemnímu nebo sběrnému potrubí."}</p>
    </div>
  </body>
</html>",
                "AW_DruckleitungInunbelüftetemAnschluss"
            );
        }

        /// <summary>
        /// Pressure line loop lies below backwater level.
        /// </summary>
        public static DitaText AW_DruckleitungunterhalbRSEgrenze()
        {
            // The short text states the backwater-level rule for the pressure-line loop together
            // with its DIN EN 12056-4 clause tag. The paragraph only asks the user to check the
            // drawing, so the rule itself appears in the short text alone.
            return new DitaText(
                "Tlakové potrubí kanalizačního zvedáku musí být vedeno tak, aby základna zpětné smyčky byla minimálně nad úrovní zpětného toku. [DIN EN 12056-4 | odst. 5.2]",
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
        <p class=""p"">{"Zkontrolujte si prosím výkres."}</p>
    </div>
  </body>
</html>",
                "AW_DruckleitungunterhalbRSEgrenze"
            );
        }

        /// <summary>
        /// Single connection line with vent is too long.
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeBelueftet(string laengemax, string gesamtlaenge)
        {
            return new DitaText(
                $"Odvětrávané potrubí s jednou přípojkou nesmí být delší než {laengemax} ({gesamtlaenge}). [DIN 1986-100 | odst. 14.1.3.2]",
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
        <p class=""p"">{$"Zkontrolujte návrh potrubní sítě."}</p>
    </div>
  </body>
</html>",
                "AW_EinzelanschlussleitungLaengeBelueftet"
            );
        }

        /// <summary>
        /// Single connection line without vent is too long.
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeUnbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            // The short text uses the unvented limit and the actual length. The third argument,
            // the vented limit, appears only in the paragraph, which says venting extends the
            // allowed length to that value. The inner $" …" hole is a regular string, so the \t
            // there becomes a real tab character inside the verbatim outer HTML. The surrounding
            // spaces are kept as well.
            return new DitaText(
                $"Nevětrané jednoduché připojovací potrubí nesmí být delší než {laengemax} ({gesamtlaenge}). [DIN 1986-100 | odst. 14.1.3.1]",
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
        <p class=""p"">{$" \t  Zkontrolujte návrh potrubní sítě. Odvětráním jednotlivého připojovacího potrubí lze prodloužit délku na {laengemaxbelueftet} lze prodloužit.   "}</p>
    </div>
  </body>
</html>",
                "AW_EinzelanschlussleitungLaengeUnbelueftet"
            );
        }

        /// <summary>
        /// Direct secondary vent connection missing at drain stack.
        /// </summary>
        public static DitaText AW_FallleitungAnschlussDirekteNebenlüftung()
        {
            // Fixed message requiring a direct secondary vent connection to the drain stack on
            // every storey, with a DIN EN 12056-2 clause tag. The paragraph restates the
            // requirement as an instruction.
            return new DitaText(
                "Ke svodovému potrubí v každém podlaží musí být připojen přímý sekundární ventilační systém. [DIN EN 12056-2 | odst. 4.3.2]",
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
        <p class=""p"">{"Vytvořte spojení mezi spádovou trubkou a přímým sekundárním větráním v každém podlaží."}</p>
    </div>
  </body>
</html>",
                "AW_FallleitungAnschlussDirekteNebenlüftung"
            );
        }

        /// <summary>
        /// Discharge delay distance missing (> 10 m fall height).
        /// </summary>
        public static DitaText AW_FallleitungsverzugAusleitungGrößer10m()
        {
            // Fixed message about the 1 m minimum distance before the sewer outlet bend, with a
            // DIN 1986-100 clause tag. The paragraph adds the condition: it applies from a fall
            // height of 10 m, and connections must join the horizontal pipe at least 1 m before
            // the bend.
            return new DitaText(
                "Minimální vzdálenost 1 metr před odtokovým obloukem kanalizace není dodržena. [DIN 1986-100 | odst. 6.2.2.3]",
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
        <p class=""p"">{"Od spádové výšky 10 m musí být přípojky v oblasti oblouku vedeny do vodorovného potrubí v minimální vzdálenosti 1 m před odtokovým obloukem stoky."}</p>
    </div>
  </body>
</html>",
                "AW_FallleitungsverzugAusleitungGrößer10m"
            );
        }

        /// <summary>
        /// Inlet delay distance missing (10 to 22 m fall height).
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitung10bis22m()
        {
            // Fixed message about the 1 m minimum distance after the inlet bend, citing the same
            // DIN 1986-100 clause as the outlet-bend message above. The paragraph applies it from
            // 10 m fall height to connections after the inlet bend into the horizontal pipe.
            return new DitaText(
                "Minimální vzdálenost 1 metr za vtokovým obloukem remízy není dodržena. [DIN 1986-100 | odst. 6.2.2.3]",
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
        <p class=""p"">{"Od výšky spádu 10 m musí být přípojky v oblasti ohybu provedeny v minimální vzdálenosti 1 m za vstupním ohybem do vodorovného potrubí."}</p>
    </div>
  </body>
</html>",
                "AW_FallleitungsverzugEinleitung10bis22m"
            );
        }
    }
}
