/*
 * Builds user-facing Czech messages about drinking-water and heating-system checks, one public
 * static method per message, each returning a new DitaText made from a short plain-text line, a
 * full HTML page and an identifier string equal to the method's own name. Every HTML page uses the
 * same head (UTF-8 meta tag, link to commonltr.css, inline body font style) and one paragraph
 * inside a "body taskbody" div, so pages differ only in that paragraph. The methods share no state
 * and can be called in any order; string parameters are interpolated exactly as passed, so callers
 * supply any formatting, units or rounding themselves.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Číslo TGA XYZ není jedinečné
        /// </summary>
        public static DitaText TgaNummerNichtEindeutig(String TgaNummer)
        {
            // The TGA number is placed in both the short text and the HTML paragraph, and both
            // read the same: for TgaNummer "A-12" each becomes "Číslo TGA A-12 není jedinečné.".
            // The paragraph comes from a nested interpolated string that is evaluated first and
            // dropped into the outer verbatim template; the doubled braces in the style rule come
            // out as single braces in the CSS.
            return new DitaText(
                $"Číslo TGA {TgaNummer} není jedinečné.",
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
        <p class=""p"">{$"Číslo TGA {TgaNummer} není jedinečné."}</p>
    </div>
  </body>
</html>",
                "TgaNummerNichtEindeutig"
            );
        }

        /// <summary>
        /// Překročen maximální tlakový spád ve stanici ústřední dodávky
        /// </summary>
        public static DitaText ThermostationDruckverlustUeberschritten()
        {
            // No parameters, so both texts are fixed. The paragraph's interpolation hole holds a
            // plain literal, which gives the same output as writing the sentence inline in the
            // template.
            return new DitaText(
                "Překročení maximální tlakové ztráty v domovské předávací stanici",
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
        <p class=""p"">{"Překročení maximální tlakové ztráty v domovské předávací stanici"}</p>
    </div>
  </body>
</html>",
                "ThermostationDruckverlustUeberschritten"
            );
        }

        /// <summary>
        /// Vstupní teplota vyšší než teplota vystupující
        /// </summary>
        public static DitaText ThermostationEintrittsTemperaturGroesserAustritt(String eintrittstemperatur, String pwhtemperatur)
        {
            // Both temperatures appear in both texts, in the same order (inlet first, target
            // second). The HTML paragraph differs from the short line: it uses the abbreviation
            // PWH for the target temperature and adds a sentence telling the user to adjust the
            // temperature at the heat generator.
            return new DitaText(
                $"Teplota studené vody na vstupu do ploché předávací stanice ({eintrittstemperatur}) je vyšší než požadovaná teplota teplé vody ({pwhtemperatur}).",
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
        <p class=""p"">{$"Teplota studené vody na vstupu do ploché předávací stanice ({eintrittstemperatur}) je vyšší než požadovaná teplota PWH ({pwhtemperatur}). Upravte teplotu na generátoru tepla."}</p>
    </div>
  </body>
</html>",
                "ThermostationEintrittsTemperaturGroesserAustritt"
            );
        }

        /// <summary>
        /// Překročen přípustný výkon PWH
        /// </summary>
        public static DitaText ThermostationLeistungUeberschritten(String leistung)
        {
            // The leistung value appears only in the short line. The HTML paragraph is fixed
            // advice (split the load across several units or lower the hot-water power), so a
            // consumer that shows only the HTML never sees the requested power value.
            return new DitaText(
                $"Zvolená domácí předávací stanice nemůže pokrýt požadovaný výkon {leistung} nemůže pokrýt požadovaný výkon.",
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
        <p class=""p"">{$"Rozdělte výkon mezi více zařízení nebo snižte výkon teplé vody."}</p>
    </div>
  </body>
</html>",
                "ThermostationLeistungUeberschritten"
            );
        }

        /// <summary>
        /// Domovská předávací stanice bez průtoku máxima
        /// </summary>
        public static DitaText ThermostationOhneSpitzendurchfluss(String bauteil)
        {
            // The bauteil value is used only in the short line. The HTML paragraph is fixed and
            // states a default drinking-water power figure that is used instead, and that figure
            // does not change with the argument.
            return new DitaText(
                $"V {bauteil} nebyl zadán žádný špičkový průtok.",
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
        <p class=""p"">{$"V ploché předávací stanici nebyl zadán žádný špičkový průtok. Proto se v souladu s VDI 2072 počítá s výkonem pitné vody 35 kW."}</p>
    </div>
  </body>
</html>",
                "ThermostationOhneSpitzendurchfluss"
            );
        }

        /// <summary>
        /// Špičkový objemový průtok PWH je větší než maximální objemový průtok při odběru
        /// </summary>
        public static DitaText ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(String spitzenvolumenstrom, String entnahmevolumenstrom)
        {
            // Neither volume-flow value reaches the HTML; both appear only in the short line, as
            // "(peak, max. limit)". The paragraph hole contains a nested verbatim string that
            // holds a three-item <ul> list. Because the string is verbatim, its line breaks and
            // indentation go into the page exactly as they sit in this source file. It has no
            // holes, so it renders as written.
            return new DitaText(
                $"Špičkový objemový průtok PWH v domovské předávací stanici je větší než maximální objemový průtok při odběru ({spitzenvolumenstrom}, max. {entnahmevolumenstrom}).",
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
        <p class=""p"">{
$@"Zkontrolujte, zda   <ul>
  <li>zvolenou domovní předávací stanici a přípustný odběrový objemový průtok.</li>
  <li>průtoky odběru PWH</li>
  <li>potrubí</li>
</ul>"
}</p>
    </div>
  </body>
</html>",
                "ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom"
            );
        }

        /// <summary>
        /// Nepřípustná kapal v ploché předávací stanici
        /// </summary>
        public static DitaText ThermostationUnzulaessigesFluid()
        {
            // The $ on the short line has no holes, so it has no effect. Inside the paragraph's
            // nested regular (non-verbatim) string, \" is an ordinary escape, so the fluid name in
            // the instruction is wrapped in literal double quotes in the output.
            return new DitaText(
                $"Plochá předávací stanice smí být provozována pouze s vodou.",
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
        <p class=""p"">{$"Domácí předávací stanice může být provozována pouze s vodou. V možnostech vytápění nastavte jako kapalinu \"Voda\"."}</p>
    </div>
  </body>
</html>",
                "ThermostationUnzulaessigesFluid"
            );
        }

        /// <summary>
        /// Teplota průběhu topného okruhu je nižší než teplota PWH
        /// </summary>
        public static DitaText ThermostationVorlaufKleinerPwhTemperatur(String vorlauftemperatur, String pwhtemperatur)
        {
            // Both temperatures are interpolated into both texts with no brackets. The HTML
            // repeats the short sentence and adds an instruction to raise the temperature at the
            // heat generator. For example "55 °C" and "60 °C" show up as given in both places.
            return new DitaText(
                $"Průtoková teplota topného okruhu {vorlauftemperatur} je nižší než požadovaná teplota PWH {pwhtemperatur}.",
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
        <p class=""p"">{$"Průtoková teplota topného okruhu {vorlauftemperatur} je nižší než požadovaná teplota PWH {pwhtemperatur}. Zvyšte teplotu na generátoru tepla."}</p>
    </div>
  </body>
</html>",
                "ThermostationVorlaufKleinerPwhTemperatur"
            );
        }

        /// <summary>
        /// Plochá předávací stanice s cirkulací nakreslena, ale bez cirkulačního potrubí
        /// </summary>
        public static DitaText ThermostationZirkulationNichtAngeschlossen()
        {
            // The paragraph literal is a regular string, so its \r\n escapes become CRLF line
            // breaks around the <li> item and \" gives quotes around the component name. This
            // differs from the list in the peak-flow message, whose line breaks come from the
            // verbatim source text.
            return new DitaText(
                $"Byla nakreslena plochá předávací stanice s cirkulací, ale nebylo připojeno žádné cirkulační potrubí.",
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
        <p class=""p"">{"Vezměte prosím na vědomí       <ul>\r\n  <li>Při použití komponenty \"Bytová předávací stanice s připojením cirkulace\" je do hromadného výtahu automaticky zahrnuto čerpadlo.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
                "ThermostationZirkulationNichtAngeschlossen"
            );
        }

        /// <summary>
        /// Termostatický ventil není ve stejném úseku jako radiátor
        /// </summary>
        public static DitaText ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke()
        {
            // No parameters. The short line and the HTML paragraph carry the identical sentence
            // about the thermostatic valve not being in the same pipe section as its radiator.
            return new DitaText(
                $"Termostatický ventil není umístěn ve stejném úseku (připojovacím potrubí) jako související radiátor.",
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
        <p class=""p"">{"Termostatický ventil není umístěn ve stejném úseku (připojovacím potrubí) jako související radiátor."}</p>
    </div>
  </body>
</html>",
                "ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke"
            );
        }

        /// <summary>
        /// Termostatický ventil v rozsahu autority
        /// </summary>
        public static DitaText ThermostatVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
        {
            // This is the only identifier here with a _Success suffix, and it is passed through
            // unchanged. The bounds are joined by a hyphen and followed by a literal percent sign,
            // so "25" and "75" give "25-75%". A caller passing values that already carry "%" would
            // get the sign twice.
            return new DitaText(
                $"Všechny termostatické ventily jsou v rozsahu oprávnění {autoritaetMin}-{autoritaetMax}%.",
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
        <p class=""p"">{$"Všechny termostatické ventily jsou v rozsahu oprávnění {autoritaetMin}-{autoritaetMax}%."}</p>
    </div>
  </body>
</html>",
                "ThermostatVentileInAutoritaetsBereich_Success"
            );
        }

        /// <summary>
        /// Montážní blok tepelného odlučovače není kompletní
        /// </summary>
        public static DitaText ThermotrennerBlockNichtVollstaendig()
        {
            // Fixed texts. The short line states that the assembly block is incomplete, and the
            // HTML paragraph asks the user to complete the second half of it, using a plain
            // literal in the hole.
            return new DitaText(
                $"Blok sestavy tepelného odlučovače není kompletní",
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
        <p class=""p"">{"Dokončete druhou polovinu montážního bloku tepelného odlučovače."}</p>
    </div>
  </body>
</html>",
                "ThermotrennerBlockNichtVollstaendig"
            );
        }

        /// <summary>
        /// Doporučení instalace montážního bloku s tepelným odlučovačem
        /// </summary>
        public static DitaText ThermotrennerEinbauEmpfehlung(String verbraucher_Description)
        {
            // The consumer description appears only in the short line, in parentheses after the
            // statement. The HTML paragraph is fixed advice, and the trailing spaces inside its
            // literal are kept in the page output.
            return new DitaText(
                $"Stěnová armatura není tepelně oddělena ({verbraucher_Description}).",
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
        <p class=""p"">{$"Aby se zabránilo nežádoucímu přenosu tepla z PWH do PWC, doporučuje se nainstalovat montážní blok s tepelným oddělovačem.   "}</p>
    </div>
  </body>
</html>",
                "ThermotrennerEinbauEmpfehlung"
            );
        }

        /// <summary>
        /// Faktor souběžnosti pitné vody je menší než 100 %
        /// </summary>
        public static DitaText TrinkwasserFaktorGleichzeitigkeitKleiner100(String Faktor)
        {
            // Faktor is followed by a literal "%" in both texts, so "80" renders as "(80%)". The
            // method does not compare the value with 100; the calling check decides when this
            // message is produced.
            return new DitaText(
                $"Hodnota, s níž se objemové toky jednotlivých typů využití sčítají, je menší než 100 % ({Faktor}%).",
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
        <p class=""p"">{$"Hodnota, s níž se objemové toky jednotlivých typů využití sčítají, je menší než 100 % ({Faktor}%)."}</p>
    </div>
  </body>
</html>",
                "TrinkwasserFaktorGleichzeitigkeitKleiner100"
            );
        }

        /// <summary>
        /// Chybějící topný výkon
        /// </summary>
        public static DitaText TweMitHeizungsAnbindungOhneLeistung(String bauteil)
        {
            // The component name is used only in the short line. The HTML paragraph is a fixed
            // request to set the heating power, so it does not identify which component is meant.
            return new DitaText(
                $"Komponenta{bauteil}', chybí topný výkon.",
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
        <p class=""p"">{$"Nastavte prosím tepelný výkon."}</p>
    </div>
  </body>
</html>",
                "TweMitHeizungsAnbindungOhneLeistung"
            );
        }

        /// <summary>
        /// Teplota průchodu na ohřívači pitné vody je nižší než požadovaná teplota PWH
        /// </summary>
        public static DitaText TweVorlaufTemperaturKleinerAlsPwhEntnahme(String VorlaufTemperatur, String PwhTemperatur)
        {
            // Both temperatures appear only in the short line, each in parentheses. The HTML
            // paragraph gives fixed advice to match the supply and heater temperatures and to use
            // a mixer, with no values in it.
            return new DitaText(
                $"Teplota průtoku na ohřívači TUV ({VorlaufTemperatur}) je nižší než požadovaná teplota TUV ({PwhTemperatur}).",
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
        <p class=""p"">{$"Vyrovnejte teplotu průtoku v přívodním potrubí a v ohřívači TUV. K regulaci teploty průtoku použijte směšovač."}</p>
    </div>
  </body>
</html>",
                "TweVorlaufTemperaturKleinerAlsPwhEntnahme"
            );
        }

        /// <summary>
        /// Nepřípustná součást v přívodním potrubí k membránové expanzní nádobě
        /// </summary>
        public static DitaText TW_AbsperrungVorMag(string bauteilName)
        {
            // bauteilName is interpolated into both texts with the same surrounding wording. The
            // short line alone ends with a bracketed tag, so the two texts differ only by that
            // suffix.
            return new DitaText(
                $"Přívodní potrubí k membránové expanzní nádobě by nemělo obsahovat žádné součásti typu{bauteilName}' by neměly být zahrnuty. [TELVIRO]",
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
        <p class=""p"">{$"Přívodní potrubí k membránové expanzní nádobě by nemělo obsahovat žádné součásti typu{bauteilName}' by neměly být zahrnuty."}</p>
    </div>
  </body>
</html>",
                "TW_AbsperrungVorMag"
            );
        }

        /// <summary>
        /// Nenalezen před a za odpojovací stanicí vypnutý systém uzávěru
        /// </summary>
        public static DitaText TW_AbsperrungVorNachTrennstation()
        {
            // The first argument is a plain literal without $, which is fine because it has no
            // placeholders. The short line states the requirement and ends with a bracketed tag,
            // while the HTML paragraph rewords it as a recommendation.
            return new DitaText(
            "Přímo před odpojovací stanicí a za ní musí být umístěny zábrany pro práce údržby. [TELVIRO]",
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
        <p class=""p"">{$"Společnost Telviro doporučuje naplánovat zábranu pro údržbářské práce před a za odpojovací stanicí."}</p>
    </div>
  </body>
</html>",
                "TW_AbsperrungVorNachTrennstation"
            );
        }

        /// <summary>
        /// Všechny kroužky jsou protékány turbulentně
        /// </summary>
        public static DitaText TW_AlleRingeTurbulentDurchstroemt()
        {
            // No parameters, and the $ prefixes have no holes to fill. The HTML paragraph matches
            // the short line minus its trailing bracketed tag.
            return new DitaText(
            $"Turbulentní průtok všemi kroužky zajišťují automatická proplachovací zařízení nebo proplachovací spotřebiče. [TELVIRO]",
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
        <p class=""p"">{$"Turbulentní průtok všemi kroužky zajišťují automatická proplachovací zařízení nebo proplachovací spotřebiče."}</p>
    </div>
  </body>
</html>",
                "TW_AlleRingeTurbulentDurchstroemt"
            );
        }

        /// <summary>
        /// Výstupní tlak redukčního ventilu nelze u výrobku nastavit
        /// </summary>
        public static DitaText TW_DruckmindererHinterdruck(string ausgangsdruck, string einstellbereichMin, string einstellbereichMax)
        {
            // All three values appear only in the short line. "hPa" is appended only after
            // ausgangsdruck, so that value must already be in hPa, while the range bounds are
            // printed bare. For example "4000", "1500", "6000" give "Výstupní tlak 4000 hPa …
            // [Rozsah nastavení 1500 - 6000].". The HTML only asks the user to check the product
            // setting.
            return new DitaText(
                $"Výstupní tlak {ausgangsdruck} hPa nelze u vybraného výrobku nastavit. [Rozsah nastavení {einstellbereichMin} - {einstellbereichMax}].",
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
        <p class=""p"">{$"Zkontrolujte nastavení výrobku."}</p>
    </div>
  </body>
</html>",
                "TW_DruckmindererHinterdruck"
            );
        }

        /// <summary>
        /// Úprava vody bez definice tvrdosti vody
        /// </summary>
        public static DitaText TW_EnthaerterOhneWasserhaerte()
        {
            // The first argument is a plain literal and the same sentence fills the HTML hole, so
            // both texts are identical and fixed.
            return new DitaText(
                "Tvrdost vody musí být zadána ve spouštěcí komponentě nebo v možnostech, aby bylo možné změkčovač vody správně nakonfigurovat.",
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
        <p class=""p"">{"Tvrdost vody musí být zadána ve spouštěcí komponentě nebo v možnostech, aby bylo možné změkčovač vody správně nakonfigurovat."}</p>
    </div>
  </body>
</html>",
                "TW_EnthaerterOhneWasserhaerte"
            );
        }

        /// <summary>
        /// Na vstupu do podlahového rozdělovače je nesprávně nainstalován příliš velký jmenovitý průměr 
        /// </summary>
        public static DitaText TW_EtagenverteilerFalschEingebaut(string teilstreckenNennweite)
        {
            // The nominal size is placed after a literal "DN ", so the caller passes only the
            // number: "50" gives "DN 50", and passing "DN 50" would print "DN DN 50". The HTML
            // paragraph is fixed and explains the single-floor limit of the distributor without
            // the value.
            return new DitaText(
                $"Příliš velký jmenovitý průměr DN {teilstreckenNennweite} na vstupu do podlahového rozdělovače",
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
        <p class=""p"">{$"Upozorňujeme, že podlahový rozdělovač je určen pouze pro instalaci v rámci jednoho podlaží. Zejména jmenovitý průměr vstupní části by neměl být větší než jmenovitý průměr vstupu do rozdělovače."}</p>
    </div>
  </body>
</html>",
                "TW_EtagenverteilerFalschEingebaut"
            );
        }

        /// <summary>
        /// Jeden přívod nestačí pro požadovaný průtok
        /// </summary>
        public static DitaText TW_Fk5_2ZulaeufeAnschliessen(string förderstromInLtrProMin, string durchflussMengenBegrenzungInLtrProMin)
        {
            // Both values get a literal " l/min" appended in the short line, so "120" and "100"
            // read "120 l/min … 100 l/min". The HTML paragraph just tells the user to use both
            // inlets.
            return new DitaText(
                $"Průtoková rychlost {förderstromInLtrProMin} l/min překračuje limit průtoku {durchflussMengenBegrenzungInLtrProMin} l/min jednoho přívodu.",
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
        <p class=""p"">{$"Použijte oba přívody."}</p>
    </div>
  </body>
</html>",
                "TW_Fk5_2ZulaeufeAnschliessen"
            );
        }

        /// <summary>
        /// Umístění vloženého potrubí na více kruhů
        /// </summary>
        public static DitaText TW_InlinerTsInMehrAls1Kreis()
        {
            // No parameters. The short line states the single-circuit limit for the liner's first
            // section, and the HTML paragraph only asks the user to check the drawing.
            return new DitaText(
                $"První sekce vložky může být obsažena pouze v jednom oběhovém okruhu.",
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
        <p class=""p"">{$"Zkontrolujte výkres."}</p>
    </div>
  </body>
</html>",
                "TW_InlinerTsInMehrAls1Kreis"
            );
        }

        /// <summary>
        /// Chladicí agregát je příliš malý
        /// </summary>
        public static DitaText TW_KaelteErzeugerZuKlein(string leistungInkW)
        {
            // leistungInkW is inserted as is with no unit text added, so any unit shown must come
            // with the argument. It appears only in the short line; the HTML gives fixed advice
            // about a larger or customer-supplied unit.
            return new DitaText(
                $"Vybraný chladicí agregát nemůže zajistit požadovaný výkon {leistungInkW} není k dispozici.",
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
        <p class=""p"">{$"Zvolte větší chladicí jednotku nebo připojte chladicí jednotku dodanou zákazníkem."}</p>
    </div>
  </body>
</html>",
                "TW_KaelteErzeugerZuKlein"
            );
        }

        /// <summary>
        /// Chybí propojení s chladičem studené vody
        /// </summary>
        public static DitaText TW_KeineVerbindungZuPwcKuehler()
        {
            // Fixed texts. The short line names this as a drawing error about a missing connection
            // to the cold-water cooler, and the HTML paragraph asks the user to check the drawing.
            return new DitaText(
                $"Chyba výkresu: nebylo nalezeno žádné propojení mezi sekcí a chladičem studené vody.",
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
        <p class=""p"">{$"Zkontrolujte prosím výkres."}</p>
    </div>
  </body>
</html>",
                "TW_KeineVerbindungZuPwcKuehler"
            );
        }

        /// <summary>
        /// Maximální přípustné snížení tvrdosti vody
        /// </summary>
        public static DitaText TW_MaximalZulässigeEnthärtung(string wasserhärteMax, string wasserhärteDifferenz)
        {
            // The maximum is placed inline and the difference in parentheses, both only in the
            // short line. The HTML paragraph is fixed and points the user to the sodium content
            // and the permitted limits.
            return new DitaText(
                $"Maximální přípustné změkčení {wasserhärteMax} je překročeno ({wasserhärteDifferenz}).",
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
        <p class=""p"">{$"Zkontrolujte údaj o obsahu sodíku a přípustné mezní hodnoty podle vyhlášky o pitné vodě."}</p>
    </div>
  </body>
</html>",
                "TW_MaximalZulässigeEnthärtung"
            );
        }

        /// <summary>
        /// Na vstupu do ohřívače pitné vody není nastaveno místo odběru vzorků PWC.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            // The heater name appears in both texts. The short line ends with a bracketed
            // reference that the HTML omits, and the HTML inserts an extra word before the name.
            // The identifier ends in NichtVorhanden, which is the only thing separating it from
            // the next method's identifier.
            return new DitaText(
                $"Místo odběru vzorků PWC na vstupu do {trinkwassererwärmer} není k dispozici. [DIN 1988-200 | odst. 3.9]",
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
        <p class=""p"">{$"Místo odběru vzorků PWC na vstupu do objektu {trinkwassererwärmer} není k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleEintrittTweNichtVorhanden"
            );
        }

        /// <summary>
        /// Místo vstupního odběru PWC vstupu je na ohřívači pitné vody k dispozici.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweVorhanden(string trinkwassererwärmer)
        {
            // This is the positive counterpart of the previous method, with the same parameter and
            // the same bracketed reference on the short line. The wording around the heater name
            // differs slightly between the short line and the HTML paragraph, so they are not
            // identical.
            return new DitaText(
                $"Místo odběru vzorků PWC na vstupu do {trinkwassererwärmer} k dispozici. [DIN 1988-200 | odst. 3.9]",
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
        <p class=""p"">{$"Místo odběru vzorků PWC na vstupu z vodovodu {trinkwassererwärmer} k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleEintrittTweVorhanden"
            );
        }
    }
}
