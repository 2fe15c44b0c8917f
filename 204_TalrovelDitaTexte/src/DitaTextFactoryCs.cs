/*
 * Builds Czech-language drainage-planning warnings, with one static method per warning. Each
 * method returns a DitaText made of a one-line summary, an HTML page and a lookup key. Every
 * method takes the same three steps. String.Format fills the caller's already-formatted strings
 * into the summary. A verbatim interpolated string wraps a detail paragraph in the same fixed HTML
 * skeleton. The key is set to the method's own name. The methods share no state and need no call
 * order, and the class is partial, so its members can be spread over several files.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;
    using static System.String;

    public static partial class DitaTextFactory
    {

        #region Konflikte bei der Entwässerungsplanung

        /// <summary>
        /// The summary reports both heights, but the HTML paragraph states the 70 mm limit as fixed
        /// text, so it reads the same whatever maxhöhe holds. Example: ("82 mm", "70 mm") gives the
        /// summary "Výška nádrží 82 mm přesahuje 70 mm." followed by the bracketed clause
        /// reference.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhoehe_70mm(string aufstauhöhe, string maxhöhe)
        {
            // String.Format inserts the arguments at {0} and {1} exactly as given and adds no
            // units, so the caller must put the unit inside the strings. A null argument is
            // formatted as an empty string rather than throwing.
            var message = Format("Výška nádrží {0} přesahuje {1}. [DIN 1986-100 | odst. 14.2.5]", aufstauhöhe, maxhöhe);
            // The $@ prefix makes this string both verbatim and interpolated. Doubled quotes emit
            // single quotes in the HTML, and the doubled braces around the CSS rule emit literal
            // braces, so only the {Format(...)} hole is evaluated. A single brace added to the
            // style block would be read as the start of a hole and would not compile.
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Výška zpětného vzdutí přesahuje 70 mm, zkontrolujte vstupní údaje odvodňované plochy a statiku střechy.", aufstauhöhe, maxhöhe)}</p>
    </div>
  </body>
</html>";
            // The key spells the method name exactly, using the ASCII form "Aufstauhoehe". Several
            // neighbouring methods instead keep the umlaut in both their name and their key.
            var key = "AW_UeberschreitungAufstauhoehe_70mm";
            // DitaText takes summary, HTML and key by position. All three are strings, so swapping
            // two of them would still compile but would put each text in the wrong slot.
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// The summary matches the two DN-bound variants below word for word, so only the key and
        /// the value passed for {1} tell these three warnings apart.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(string aufstauhöhe, string maxhöhe)
        {
            var message = Format("Výška nádrží {0} přesahuje normativní specifikaci {1}. [DIN 1986-100 | odst. 14.2.5]", aufstauhöhe, maxhöhe);
            // The inner string carries a $ prefix but has no holes and no {n} placeholders, so
            // Format returns it unchanged and neither height reaches the HTML. Writing {0} inside
            // that $ string would insert the digit 0, not the first argument; to show an argument
            // there, remove the $ so that Format sees the placeholder.
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Zkontrolujte příkon odvodňované plochy.", aufstauhöhe, maxhöhe)}</p>
    </div>
  </body>
</html>";
            // This key keeps the ö and ä of the method name, so it differs from a transliterated
            // spelling such as "Aufstauhoehe".
            var key = "AW_UeberschreitungAufstauhöheDruckentwässerung_55mm";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// Message and HTML are identical to the 45 mm variant. A reader of the text alone can see
        /// which threshold applied only through the value passed for {1}.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_35mmKleinerDN125(string aufstauhöhe, string maxhöhe)
        {
            var message = Format("Výška nádrží {0} přesahuje normativní specifikaci {1}. [DIN 1986-100 | odst. 14.2.5]", aufstauhöhe, maxhöhe);
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Zkontrolujte příkon odvodňované plochy.", aufstauhöhe, maxhöhe)}</p>
    </div>
  </body>
</html>";
            var key = "AW_UeberschreitungAufstauhöhe_35mmKleinerDN125";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// The counterpart of the method above; only the method name and the key differ.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125(string aufstauhöhe, string maxhöhe)
        {
            var message = Format("Výška nádrží {0} přesahuje normativní specifikaci {1}. [DIN 1986-100 | odst. 14.2.5]", aufstauhöhe, maxhöhe);
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Zkontrolujte příkon odvodňované plochy.", aufstauhöhe, maxhöhe)}</p>
    </div>
  </body>
</html>";
            var key = "AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// Takes one preformatted diameter, which the summary places after "DN ". The caller should
        /// therefore pass the bare number; for example, "125" gives "(DN 125)".
        /// </summary>
        public static DitaText AW_UmgehungsleitungGroesserDN100(string dimension)
        {
            var message = Format("DN 100 je překročena v obtokovém potrubí (DN {0}). [DIN 1986-100 | odst. 14.1.6.3]", dimension);
            // Format gets one argument, but the paragraph has no placeholder, so the detail text
            // is constant and names the DN 100 cap literally.
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Obtokové potrubí musí mít stejný jmenovitý průměr jako spádové potrubí, avšak ne větší než DN 100.", dimension)}</p>
    </div>
  </body>
</html>";
            var key = "AW_UmgehungsleitungGroesserDN100";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// A parameterless warning whose HTML paragraph is the summary itself, so the two texts
        /// cannot drift apart.
        /// </summary>
        public static DitaText AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach()
        {
            // A $ string with no holes, so this is a constant.
            var message = $"Nevětraný rozdělovač vyžaduje větrací potrubí DN70 nad střechou.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{message}</p>
    </div>
  </body>
</html>";
            var key = "AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// The paragraph runs the same non-interpolated Format pattern as the summary, so the
        /// argument appears in both texts. Editing one pattern without the other makes them differ.
        /// </summary>
        public static DitaText AW_UnerlaubteLueftungImDurchgang(string lueftungsTeilstreckenTyp)
        {
            // Only {0} is used, and it receives lueftungsTeilstreckenTyp.
            var message = Format("Při kombinaci{0}' na odpadní vodu musí být větvení připojeno přes odbočku.", lueftungsTeilstreckenTyp);
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format("Při kombinaci{0}' na odpadní vodu musí být větvení připojeno přes odbočku.", lueftungsTeilstreckenTyp)}</p>
    </div>
  </body>
</html>";
            var key = "AW_UnerlaubteLueftungImDurchgang";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// Both texts are fixed and take no inputs.
        /// </summary>
        public static DitaText AW_UnerlaubteSchleife()
        {
            var message = $"Zjištěn zkrat/smyčka.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Zkontrolujte vedení kabelu.")}</p>
    </div>
  </body>
</html>";
            var key = "AW_UnerlaubteSchleife";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// The area name fills {0} in the summary only; the paragraph is fixed text and ignores the
        /// argument passed to it.
        /// </summary>
        public static DitaText AW_UngueltigeDachflaechenReferenz(string flächenBezeichnung)
        {
            var message = Format("Oblast{0}' není definována.", flächenBezeichnung);
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Zajistěte, aby byla definována střecha nebo volná plocha s tímto názvem.", flächenBezeichnung)}</p>
    </div>
  </body>
</html>";
            var key = "AW_UngueltigeDachflaechenReferenz";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// The summary is a plain literal that never goes through Format, so braces in it would be
        /// harmless. The paragraph does go through Format, so there they would throw.
        /// </summary>
        public static DitaText AW_UngueltigerFliesswegDoppelteTeilstrecke()
        {
            var message = "Neplatná cesta toku: nalezen duplicitní úsek.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Zkontrolujte nalezenou cestu toku. Zadaný úsek je v cestě toku obsažen dvakrát. Pravděpodobně došlo k nepřípustnému spojení úseků.")}</p>
    </div>
  </body>
</html>";
            var key = "AW_UngueltigerFliesswegDoppelteTeilstrecke";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// Both placeholders are positional: {0} takes the section type and {1} the medium, so the
        /// argument order decides which value appears where.
        /// </summary>
        public static DitaText AW_UngültigerTeilstreckentyp(string teilstreckenTyp, string medium)
        {
            var message = Format("Určený typ sekce{0}' není k dispozici pro médium{1}' není k dispozici.", teilstreckenTyp, medium);
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Typ řezu nebylo možné z výkresu určit. Zkontrolujte prosím příslušné úseky.", teilstreckenTyp, medium)}</p>
    </div>
  </body>
</html>";
            var key = "AW_UngültigerTeilstreckentyp";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// A fixed warning with no inputs; the paragraph gives a remedy instead of repeating the
        /// summary.
        /// </summary>
        public static DitaText AW_UnterschiedlicheRegenereignisse()
        {
            var message = "K jednomu úseku lze přiřadit pouze jednu dešťovou událost.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Odpojte síť pomocí přetlakových bodů nebo jiných spojovacích prvků.")}</p>
    </div>
  </body>
</html>";
            var key = "AW_UnterschiedlicheRegenereignisse";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// {0} receives the rejected section type; the paragraph is generic and does not repeat it.
        /// </summary>
        public static DitaText AW_UnzulaessigerTeilstreckenTypNachFall(string teilstreckenTyp)
        {
            var message = Format("Nepřípustný typ oddílu{0}': V tlakovém odvodňovacím systému smí za svodným potrubím následovat pouze další svodné potrubí nebo zpoždění.", teilstreckenTyp);
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Ujistěte se, že typ úseku je v příslušném místě sítě přípustný.", teilstreckenTyp)}</p>
    </div>
  </body>
</html>";
            var key = "AW_UnzulaessigerTeilstreckenTypNachFall";
            return new DitaText(message, content, key);
        }

        #endregion

        #region -- Vakuum ------------------------------------------------------------

        /// <summary>
        /// The first of the vacuum-network warnings. Its summary and paragraph are separate
        /// literals with different wording, so changing the text means editing both.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneFußstück()
        {
            var message = $"V průtočné trase není žádný úsek pro nohy. [ACO]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"V cestě proudění není žádný úsek pro nohy.")}</p>
    </div>
  </body>
</html>";
            // The key contains ß and ö, exactly as in the method name.
            var key = "AW_VAC_FließwegOhneFußstück";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// The summary and paragraph are separate constants that word the missing pump differently.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhnePumpe()
        {
            var message = $"V průtokové cestě není vývěva.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"V průtokové cestě není vakuová pumpa.")}</p>
    </div>
  </body>
</html>";
            var key = "AW_VAC_FließwegOhnePumpe";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// A constant summary, repeated word for word as a separate literal in the paragraph.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneSammelTank()
        {
            var message = $"V průtokové cestě není žádná sběrná nádrž na kondenzát.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"V průtokové cestě není žádná sběrná nádrž na kondenzát.")}</p>
    </div>
  </body>
</html>";
            var key = "AW_VAC_FließwegOhneSammelTank";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// Both limits are strings placed at {0} and {1}. Nothing here compares them, so the caller
        /// is responsible for their order and for the units.
        /// </summary>
        public static DitaText AW_VAC_LaengenSammelanschluss(string minLängeSammelanschluss, string maxLängeSammelanschluss)
        {
            var message = Format("Délka společného připojovacího vedení musí být mezi {0} a {1} . [ACO]", minLängeSammelanschluss, maxLängeSammelanschluss);
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Zkontrolujte umístění sběrné nádrže nebo stoupacího potrubí.", minLängeSammelanschluss, maxLängeSammelanschluss)}</p>
    </div>
  </body>
</html>";
            var key = "AW_VAC_LaengenSammelanschluss";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// The summary and the paragraph use two different non-interpolated patterns, each with
        /// {0}, so the limit appears in both. The paragraph adds a hint to check where the
        /// collecting tank is placed.
        /// </summary>
        public static DitaText AW_VAC_MaxLaengeEinzelanschluss(string maxLängeEinzelanschluss)
        {
            var message = Format("Délka nejdelšího jednotlivého připojovacího potrubí připojeného ke sběrné nádrži nesmí přesáhnout {0} nesmí překročit. [ACO]", maxLängeEinzelanschluss);
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format("Délka nejdelšího jednotlivého připojovacího potrubí připojeného ke sběrné nádrži nesmí překročit {0} nesmí být překročena. Zkontrolujte umístění sběrné nádrže.", maxLängeEinzelanschluss)}</p>
    </div>
  </body>
</html>";
            var key = "AW_VAC_MaxLaengeEinzelanschluss";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// The four arguments go to the params-array overload of String.Format: {0} pump name, {1}
        /// riser height, {2} allowed hose length, {3} actual length. Example: ("P1", "3 m", "50 m",
        /// "62 m") puts "P1" in quotes and ends with "(Aktuální: 62 m)". In a regular literal, \'
        /// is just an apostrophe.
        /// </summary>
        public static DitaText AW_VAC_MaxSummeSchlauchLaengen(string pumpenName, string steigleitungsHöhe, string maxSchlauchLänge, string istLänge)
        {
            var message = Format("Vakuová pumpa \'{0}\' se stoupacím potrubím {1} na sběrné nádrži nesmí maximální délka hadice přesáhnout délku {2} nesmí přesáhnout (Aktuální: {3}). [ACO]", pumpenName, steigleitungsHöhe, maxSchlauchLänge, istLänge);
            // The paragraph is fixed text, so none of the four values appear in the HTML.
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Maximální délka hadice připojené na sběrnou nádrž je překročena. Zkontrolujte délky a umístění nádrže.", pumpenName, steigleitungsHöhe, maxSchlauchLänge, istLänge)}</p>
    </div>
  </body>
</html>";
            var key = "AW_VAC_MaxSummeSchlauchLaengen";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// The summary writes the apostrophe as \' and the paragraph writes it plainly. Both
        /// produce the same character, so the two texts render alike.
        /// </summary>
        public static DitaText AW_VAC_MehrAls1EingangsTeilstrecke(string teilstreckenTyp)
        {
            var message = Format("Vakuová sekce typu{0}\' může mít pouze 1 příchozí dílčí sekci.", teilstreckenTyp);
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format("Vakuová sekce typu{0}' může mít pouze 1 příchozí dílčí sekci.", teilstreckenTyp)}</p>
    </div>
  </body>
</html>";
            var key = "AW_VAC_MehrAls1EingangsTeilstrecke";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// {0} is the required minimum volume and {1} the current volume. Only the summary shows
        /// them; the paragraph suggests a remedy.
        /// </summary>
        public static DitaText AW_VAC_MindestvolumenRohrnetz(string mindestVolumenRohrnetz, string istVolumenRohrnetz)
        {
            var message = Format("Minimální objem potrubní sítě {0} nebylo dosaženo. (Aktuální: {1}). [ACO]", mindestVolumenRohrnetz, istVolumenRohrnetz);
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Zkontrolujte strukturu sítě a v případě potřeby naplánujte vakuovou nádrž.", mindestVolumenRohrnetz, istVolumenRohrnetz)}</p>
    </div>
  </body>
</html>";
            var key = "AW_VAC_MindestvolumenRohrnetz";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// {0} is the type of the preceding section and {1} the type of the current one, so
        /// swapping the arguments reverses the reported order in both texts.
        /// </summary>
        public static DitaText AW_VAC_UnerlaubterTeilstreckenTyp(string vorherigerTyp, string aktuellerTyp)
        {
            var message = Format("Vakuová sekce typu{0}\' nesmí následovat výraz \'{1}\' nesmí následovat.", vorherigerTyp, aktuellerTyp);
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format("Vakuová sekce typu{0}' nesmí následovat výraz '{1}' nesmí následovat.", vorherigerTyp, aktuellerTyp)}</p>
    </div>
  </body>
</html>";
            var key = "AW_VAC_UnerlaubterTeilstreckenTyp";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// {0} receives the type that was found and {1} the type that was expected. Both texts use
        /// the same pattern, so the HTML shows the values as well.
        /// </summary>
        public static DitaText AW_VAC_UnerwarteterTeilstreckenTyp(string gefundenerTeilstreckenTyp, string erwarteterTeilstreckenTyp)
        {
            var message = Format("Neočekávaný typ sekce{0}\'. Očekávaný: \'{1}\'.", gefundenerTeilstreckenTyp, erwarteterTeilstreckenTyp);
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format("Neočekávaný typ sekce{0}'. Očekávaný: '{1}'.", gefundenerTeilstreckenTyp, erwarteterTeilstreckenTyp)}</p>
    </div>
  </body>
</html>";
            var key = "AW_VAC_UnerwarteterTeilstreckenTyp";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// A fixed text; the paragraph repeats the summary as a separate literal.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtErstesBauteil()
        {
            var message = $"Vakuový ventil musí být naplánován jako první součást rozdělovače.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Vakuový ventil musí být naplánován jako první součást rozdělovače.")}</p>
    </div>
  </body>
</html>";
            var key = "AW_VAC_VakuumVentilNichtErstesBauteil";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// The summary and paragraph are separate literals, and they name the valve with different
        /// Czech terms.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtHoechsterPunkt()
        {
            var message = $"V průtokové cestě nesmí být žádné součásti vyšší než podtlakový ventil.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"V průtokové cestě nesmí být žádné součásti vyšší než vakuový ventil.")}</p>
    </div>
  </body>
</html>";
            var key = "AW_VAC_VakuumVentilNichtHoechsterPunkt";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// The paragraph repeats the summary and adds a prompt to check the riser's routing.
        /// </summary>
        public static DitaText AW_VAC_WinkelInSteigleitung()
        {
            var message = "V podtlakové stoupačce se nesmí plánovat žádné výchylky. [ACO]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"V podtlakové stoupačce se nesmí plánovat žádné výchylky. Zkontrolujte průhyby a trasu stoupačky.")}</p>
    </div>
  </body>
</html>";
            var key = "AW_VAC_WinkelInSteigleitung";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// The paragraph is a separate literal that gives the reason for the vertical-only rule.
        /// </summary>
        public static DitaText AW_VakuumAbsperrVentilNurVertikal()
        {
            var message = $"Podtlakový uzavírací ventil smí být instalován pouze ve svislých sběrných potrubích. [ACO]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"by měly být instalovány ve svislé části potrubí, aby se předešlo možné poruše nebo usazeninám na uzavíracím mechanismu.")}</p>
    </div>
  </body>
</html>";
            var key = "AW_VakuumAbsperrVentilNurVertikal";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// The 1:2 ratio is written into both literals rather than passed in, so changing the limit
        /// means editing both strings.
        /// </summary>
        public static DitaText AW_VakuumEinzelanschlussleitungLängenProSammler()
        {
            var message = "Poměr mezi nejdelší a nejkratší jednotlivou připojovací trubkou nesmí být větší než 1:2. [ACO]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format($"Pro zajištění hydraulického vyvážení nesmí být poměr mezi nejkratší a nejdelší jednotlivou připojovací trubkou větší než 1:2. Upravte délku jednotlivých připojovacích trubek.")}</p>
    </div>
  </body>
</html>";
            var key = "AW_VakuumEinzelanschlussleitungLängenProSammler";
            return new DitaText(message, content, key);
        }

        /// <summary>
        /// Both counts arrive as strings. The paragraph reuses the summary pattern without the
        /// bracketed suffix, so both values appear in the HTML too. Example: ("2", "3") gives
        /// "Maximální počet sběrných nádrží 2 je překročen (Aktuální: 3)".
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleAnzahlSammeltanks(string maxAnzahlSammeltanks, string istAnzahlSammeltanks)
        {
            var message = Format("Maximální počet sběrných nádrží {0} je překročen (Aktuální: {1}) [ACO]", maxAnzahlSammeltanks, istAnzahlSammeltanks);
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Format("Maximální počet sběrných nádrží {0} je překročen (Aktuální: {1})", maxAnzahlSammeltanks, istAnzahlSammeltanks)}</p>
    </div>
  </body>
</html>";
            var key = "AW_VakuumPumpeMaximaleAnzahlSammeltanks";
            return new DitaText(message, content, key);
        }

        #endregion
    }
}
