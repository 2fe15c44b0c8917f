/*
 * Builds Czech-language message objects about heating, pipe flow, hydrant and expansion-vessel
 * conditions. Each static method takes values the caller has already turned into strings. It
 * inserts them into a one-line summary and wraps a detail sentence in the same HTML page template.
 * It then passes the summary, the HTML and a key string to the DitaText constructor. The methods
 * keep no state and do not depend on each other, so they can be called in any order, and each call
 * creates a new DitaText.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    /// <summary>
    /// Every method passes three arguments in the same order: the summary text, a complete HTML
    /// document, and a key that matches the method's own name. The HTML head, the commonltr.css
    /// link and the inline body style are copied into each method, so any change to the template
    /// has to be repeated in all of them.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// The component name appears in quotes in the summary. A null bauteil interpolates as an
        /// empty string, so the summary then reads ''. Inside the $@ literal, doubled braces around
        /// the CSS rule produce single braces and doubled quotes produce one quote. If either
        /// doubling were removed, the brace would start an interpolation hole or the quote would
        /// end the literal, and the code would not compile.
        /// </summary>
        public static DitaText FussbodenheizungOhneLaenge(string bauteil)
        {
            // The paragraph hole calls string.Format on a sentence with no format items, so it
            // returns the sentence unchanged and bauteil shows only in the summary. A literal
            // brace added to that sentence would be parsed as a format item and could throw
            // FormatException at run time.
            return new DitaText(
                $"V podlahovém vytápění '{bauteil}' se nezadává délka topného okruhu.",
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
        <p class=""p"">{string.Format("Zadejte prosím délku topného okruhu pro podlahové vytápění.", bauteil)}</p>
    </div>
  </body>
</html>",
                "FussbodenheizungOhneLaenge");
        }

        /// <summary>
        /// Same layout as the heating-circuit length message above: the component name goes into
        /// the summary in quotes, and the detail paragraph is fixed advice, here asking for an R
        /// value.
        /// </summary>
        public static DitaText FussbodenheizungOhneRWert(string bauteil)
        {
            return new DitaText(
                $"V podlahovém vytápění '{bauteil}' se nezadává žádná hodnota R.",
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
        <p class=""p"">{string.Format("Zadejte prosím hodnotu R pro podlahové vytápění.", bauteil)}</p>
    </div>
  </body>
</html>",
                "FussbodenheizungOhneRWert");
        }

        /// <summary>
        /// Takes no input, so the summary is a plain literal rather than an interpolated one. The
        /// paragraph hole holds a string constant, which the surrounding interpolation inserts as
        /// written.
        /// </summary>
        public static DitaText GenauEinePumpeProHydraulischemKreis()
        {
            return new DitaText(
                "V každé hydraulické síti musí být čerpadlo.",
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
        <p class=""p"">{"Doplňte čerpadlo nebo zkontrolujte potrubí."}</p>
    </div>
  </body>
</html>",
                "GenauEinePumpeProHydraulischemKreis");
        }

        /// <summary>
        /// Both speeds arrive as ready-made strings, so the caller decides number format and units.
        /// For example, "2,5 m/s" and "2,0 m/s" produce "Rychlost proudění 2,5 m/s ... Nesmí
        /// překročit 2,0 m/s maximálně." The bracketed norm reference is fixed summary text and
        /// does not depend on any argument.
        /// </summary>
        public static DitaText GrundleitungFliessgeschwindigkeitMaxÜberschritten(string geschwindigkeitAktuell, string geschwindigkeitMax)
        {
            // Neither speed appears in the detail paragraph, because its format sentence has no
            // format items; it only points to the pipe-series options.
            return new DitaText(
                $"Rychlost proudění {geschwindigkeitAktuell} v úseku je příliš vysoká. Nesmí překročit {geschwindigkeitMax} maximálně. [DIN 1986-100 | odst. 14.1.5.3]",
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
        <p class=""p"">{string.Format("Ve volbách vyberte vhodné řady potrubí.", geschwindigkeitAktuell, geschwindigkeitMax)}</p>
    </div>
  </body>
</html>",
                "GrundleitungFliessgeschwindigkeitMaxÜberschritten");
        }

        /// <summary>
        /// Argument order matters because both parameters are strings and nothing checks them. The
        /// first value is placed after the first "v možnostech", and the second appears in
        /// parentheses at the end of the summary.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten(string restdruck, string vorhandenerRestdruck)
        {
            // The detail is one sentence followed by a ul list, joined with + inside the hole. The
            // literals inside the hole are regular strings, not verbatim ones, so \r\n becomes
            // real line breaks in the generated HTML. The values are not written into the list.
            return new DitaText(
                $"Zbytkový tlak nastavený v možnostech {restdruck} nastavený v možnostech je překročen ({vorhandenerRestdruck}).",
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
        <p class=""p"">{string.Format("Zkontrolujte použití přídavné regulační techniky." +
                "     <ul>\r\n" +
                "  <li>Snižte zbytkový tlak prostřednictvím zpětného šroubení.</li>\r\n" +
                "  <li>Použijte vícestupňovou regulaci s předřazenou regulační jednotkou.</li>\r\n" +
                "</ul>", restdruck, vorhandenerRestdruck)}</p>
    </div>
  </body>
</html>",
                "HeizungRestdruckUeberschritten");
        }

        /// <summary>
        /// Reports a completed balancing together with the largest deviation. The same sentence is
        /// written twice, once as the summary and once as a nested interpolated string in the
        /// paragraph, so a wording change must be made in both places.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten_Success(string maxRestDruck)
        {
            // Example: maxRestDruck "12 mbar" gives "Maximální odchylka je 12 mbar." in both the
            // summary and the HTML paragraph.
            return new DitaText(
                $"Bylo provedeno hydraulické vyvážení. Maximální odchylka je {maxRestDruck}.",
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
        <p class=""p"">{$"Bylo provedeno hydraulické vyvážení. Maximální odchylka je {maxRestDruck}."}</p>
    </div>
  </body>
</html>",
                "HeizungRestdruckUeberschritten_Success");
        }

        /// <summary>
        /// Takes no input, and the summary and the paragraph carry the identical fixed sentence
        /// about the missing heat generator.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltKeinenWaermeerzeuger()
        {
            return new DitaText(
                "Topná cesta neobsahuje generátor tepla.",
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
        <p class=""p"">{"Topná cesta neobsahuje generátor tepla."}</p>
    </div>
  </body>
</html>",
                "HeizungsFliesswegEnthaeltKeinenWaermeerzeuger");
        }

        /// <summary>
        /// This method and the two that follow share one pattern, "the flow path contains more than
        /// one X", and differ only in the component named. Each repeats its summary as the detail
        /// paragraph.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung()
        {
            return new DitaText(
                "Průtoková cesta topení obsahuje více než jednu zpětnou armaturu.",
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
        <p class=""p"">{"Průtoková cesta topení obsahuje více než jednu zpětnou armaturu."}</p>
    </div>
  </body>
</html>",
                "HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung");
        }

        /// <summary>
        /// Same pattern as the return-fitting message, with the section shut-off valve as the
        /// component. Summary and detail are the same constant sentence.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil()
        {
            return new DitaText(
                "Průtoková cesta topení obsahuje více než jeden sekční uzavírací ventil.",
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
        <p class=""p"">{"Průtoková cesta topení obsahuje více než jeden sekční uzavírací ventil."}</p>
    </div>
  </body>
</html>",
                "HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil");
        }

        /// <summary>
        /// Same pattern again, naming the thermostatic valve; no parameters, and the key matches
        /// the method name.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil()
        {
            return new DitaText(
                "Průtoková cesta topení obsahuje více než jeden termostatický ventil.",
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
        <p class=""p"">{"Průtoková cesta topení obsahuje více než jeden termostatický ventil."}</p>
    </div>
  </body>
</html>",
                "HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil");
        }

        /// <summary>
        /// The count arrives as a string, so the caller controls how it is written. For example,
        /// "3" gives "Průtoková cesta s 3 generátory v sérii nejsou podporovány." The detail
        /// sentence has no format items, so Anzahl appears only in the summary.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(string Anzahl)
        {
            return new DitaText(
                $"Průtoková cesta s {Anzahl} generátory v sérii nejsou podporovány.",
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
        <p class=""p"">{string.Format("Zkontrolujte, zda je směr toku ke spotřebičům vždy jasně definován.", Anzahl)}</p>
    </div>
  </body>
</html>",
                "HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger");
        }

        /// <summary>
        /// Withdrawal flow comes first and firefighting-water demand second. Swapping the arguments
        /// would silently swap the figures in the sentence, because both are plain strings. The
        /// detail advice is fixed text and does not include either value.
        /// </summary>
        public static DitaText HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(string EntnahmeVolumenstrom, string Löschwasserbedarf)
        {
            return new DitaText(
                $"Objemový průtok odebírané pitné vody ze zařízení na výrobu pitné vody {EntnahmeVolumenstrom} je v jednom úseku menší než požadavek na hasicí vodu v úseku {Löschwasserbedarf}. [DIN 1988-600 | odst. 4.2]",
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
        <p class=""p"">{string.Format("Potrubí musí být stavebně upraveno nebo musí být nástěnné hydranty zásobovány přes samostatný systém zvyšování tlaku podle DIN 14462.", EntnahmeVolumenstrom, Löschwasserbedarf)}</p>
    </div>
  </body>
</html>",
                "HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf");
        }

        /// <summary>
        /// The maximum pressure, the component and the excess fill the summary in that order. The
        /// detail is a single string holding a six-item ul list separated by \r\n escapes. It
        /// differs from the static-pressure method below only in the summary's pressure word and
        /// the second list item.
        /// </summary>
        public static DitaText HydrantFliessdruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            return new DitaText(
                $"Maximální přípustný průtokový tlak {maximaler_Druck} z {Bauteil} je překročen o {Druckueberschuss} je překročen. [DIN 14462 | odst. 4.1.4]",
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
        <p class=""p"">{string.Format("Zkontrolujte     <ul>\r\n  <li>minimální přívodní tlak tlakového stupně</li>\r\n  <li>maximální průtočný tlak hydrantu v možnostech návrhu</li>\r\n  <li>geodetickou výšku hydrantu</li>\r\n  <li>vedení potrubí nebo strukturu sítě</li>\r\n  <li>minimální přívodní tlak hydrantu</li>\r\n  <li>potřebu redukčního ventilu</li>\r\n</ul>", maximaler_Druck, Bauteil, Druckueberschuss)}</p>
    </div>
  </body>
</html>",
                "HydrantFliessdruckUeberschritten");
        }

        /// <summary>
        /// Twin of the flow-pressure method above: same three parameters in the same order, same
        /// list except the second item, same norm reference. Keep the two in step when editing
        /// either one.
        /// </summary>
        public static DitaText HydrantRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            return new DitaText(
                $"Maximální přípustný klidový tlak {maximaler_Druck} z {Bauteil} je překročen o {Druckueberschuss} je překročen. [DIN 14462 | odst. 4.1.4]",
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
        <p class=""p"">{string.Format("Zkontrolujte     <ul>\r\n  <li>minimální přívodní tlak tlakového stupně</li>\r\n  <li>maximální klidový tlak hydrantu ve variantách návrhu</li>\r\n  <li>geodetickou výšku hydrantu</li>\r\n  <li>vedení potrubí nebo strukturu sítě</li>\r\n  <li>minimální přívodní tlak hydrantu</li>\r\n  <li>potřebu redukčního ventilu</li>\r\n</ul>", maximaler_Druck, Bauteil, Druckueberschuss)}</p>
    </div>
  </body>
</html>",
                "HydrantRuhedruckUeberschritten");
        }

        /// <summary>
        /// The 1,5 litre limit is literal text and is not derived from any argument. Only the
        /// measured volume is inserted, in parentheses; for example, "2,1 l" gives "...
        /// ({VorhandenesVolumen})" as "(2,1 l)".
        /// </summary>
        public static DitaText HydrantTypSEinzelZuleitungsVolumen(string VorhandenesVolumen)
        {
            return new DitaText(
                $"Byl překročen maximální přípustný objem 1,5 litru pro jednotlivé připojovací potrubí k \"nástěnnému hydrantu typu S\". ({VorhandenesVolumen}). [DIN 1988-600 | odst. 4.1.5]",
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
        <p class=""p"">{string.Format("Smyčku v místě použití nebo umístěte do přívodního potrubí automatickou proplachovací skupinu.", VorhandenesVolumen)}</p>
    </div>
  </body>
</html>",
                "HydrantTypSEinzelZuleitungsVolumen");
        }

        /// <summary>
        /// The paragraph constant keeps its leading and trailing spaces. HTML rendering collapses
        /// such whitespace, so the spaces do not appear on screen but do remain in the stored
        /// markup.
        /// </summary>
        public static DitaText HydraulischeWeicheSchaltungNichtErkannt()
        {
            return new DitaText(
                "Hydraulický spínač není správně připojen.",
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
        <p class=""p"">{"     Připojte hydraulický spínač správně.       "}</p>
    </div>
  </body>
</html>",
                "HydraulischeWeicheSchaltungNichtErkannt");
        }

        /// <summary>
        /// Singular case with no count: summary and detail are the same fixed sentence. The method
        /// below handles the case that carries a number.
        /// </summary>
        public static DitaText HzMagFehlt()
        {
            return new DitaText(
                "V hydraulickém rozvodu je nutná membránová expanzní nádoba.",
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
        <p class=""p"">{"V hydraulickém rozvodu je nutná membránová expanzní nádoba."}</p>
    </div>
  </body>
</html>",
                "HzMagFehlt");
        }

        /// <summary>
        /// AnzahlMags reaches only the summary; "2" gives "celkem 2 membránových expanzních nádob".
        /// The detail states the rule of one vessel per heat generator plus one for the remaining
        /// network, and it does not use the count.
        /// </summary>
        public static DitaText HzMagsFehlen(string AnzahlMags)
        {
            return new DitaText(
                $"V hydraulickém rozvodném systému je celkem {AnzahlMags} membránových expanzních nádob.",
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
        <p class=""p"">{string.Format("Pro každý tepelný generátor je zapotřebí jedna expanzní nádoba. Jedna expanzní nádoba je nutná také pro zbytek sítě distribučního systému.", AnzahlMags)}</p>
    </div>
  </body>
</html>",
                "HzMagsFehlen");
        }

        /// <summary>
        /// The 6 bar response pressure is part of the fixed text and is not a parameter. The
        /// summary is repeated unchanged as the detail paragraph.
        /// </summary>
        public static DitaText HzSicherheitsVentilFehlt()
        {
            return new DitaText(
                "V hydraulickém rozvodu je nutný pojistný ventil. Při návrhu membránové expanzní nádoby se v případě potřeby předpokládá pojistný ventil s reakčním tlakem 6 bar.",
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
        <p class=""p"">{"V hydraulickém rozvodu je nutný pojistný ventil. Při návrhu membránové expanzní nádoby se v případě potřeby předpokládá pojistný ventil s reakčním tlakem 6 bar."}</p>
    </div>
  </body>
</html>",
                "HzSicherheitsVentilFehlt");
        }

        /// <summary>
        /// No input. The same error sentence is used for both the summary and the detail.
        /// </summary>
        public static DitaText HZ_HydraulischeAbschnitteErfassungsFehler()
        {
            return new DitaText(
                "Chyba při záznamu hydraulických úseků.",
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
        <p class=""p"">{"Chyba při záznamu hydraulických úseků."}</p>
    </div>
  </body>
</html>",
                "HZ_HydraulischeAbschnitteErfassungsFehler");
        }

        /// <summary>
        /// volumenMin appears in both texts. The summary interpolates it directly, and the
        /// paragraph uses a nested interpolated string, so "500 l" yields the same sentence twice.
        /// </summary>
        public static DitaText HZ_KeinPufferspeicherVerfügbar(string volumenMin)
        {
            return new DitaText(
                $"Není k dispozici vyrovnávací nádrž s požadovaným minimálním objemem {volumenMin}.",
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
        <p class=""p"">{$"Není k dispozici vyrovnávací nádrž s požadovaným minimálním objemem {volumenMin}."}</p>
    </div>
  </body>
</html>",
                "HZ_KeinPufferspeicherVerfügbar");
        }

        /// <summary>
        /// The primary flow temperature is placed first and the secondary second, each followed by
        /// the comparison phrase. The detail only asks the user to check the exchanger's inlet and
        /// outlet temperatures and does not show either value.
        /// </summary>
        public static DitaText HZ_KT_PrimaerKleinerSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            return new DitaText(
                $"Teplota primárního průtoku {primäreVorlaufTemperatur} musí být nižší než teplota sekundárního průtoku {sekundäreVorlaufTemperatur} musí být nižší.",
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
        <p class=""p"">{string.Format("Zkontrolujte teploty na vstupu a výstupu výměníku tepla.", primäreVorlaufTemperatur, sekundäreVorlaufTemperatur)}</p>
    </div>
  </body>
</html>",
                "HZ_KT_PrimaerKleinerSekundaerTemperatur");
        }

        /// <summary>
        /// Unlike most of the methods here, the detail paragraph is not a copy of the summary. It
        /// is separate fixed contact text, and the method takes no input.
        /// </summary>
        public static DitaText HZ_LizenzFür_MultiKessel_fehlt()
        {
            return new DitaText(
                "Distribuční soustavy s více než jedním tepelným generátorem budou posuzovány pouze v případě, že mají odpovídající licenci.",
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
        <p class=""p"">{"Pro další informace se obraťte na obchodní oddělení společnosti Talrovel: sales@vendor.example."}</p>
    </div>
  </body>
</html>",
                "HZ_LizenzFür_MultiKessel_fehlt");
        }

        /// <summary>
        /// No parameters. The summary sentence is repeated as the detail paragraph.
        /// </summary>
        public static DitaText HZ_Mindestens1ZirkulationsKreis()
        {
            return new DitaText(
                "Z technických důvodů je pro každý termogenerátor nutný alespoň jeden cirkulační okruh.",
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
        <p class=""p"">{"Z technických důvodů je pro každý termogenerátor nutný alespoň jeden cirkulační okruh."}</p>
    </div>
  </body>
</html>",
                "HZ_Mindestens1ZirkulationsKreis");
        }

        /// <summary>
        /// Requested power is placed first and the minimum second; "0,8 kW" and "1,0 kW" give
        /// "Požadovaný výkon 0,8 kW je menší než 1,0 kW." The detail is a generic request to check
        /// the inputs and does not use either value.
        /// </summary>
        public static DitaText HZ_Mindest_Leistung_Hinweis(string leistung, string minleistung)
        {
            return new DitaText(
                $"Požadovaný výkon {leistung} je menší než {minleistung}.",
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
        <p class=""p"">{string.Format("Zkontrolujte prosím zadání, která jste provedli.", leistung, minleistung)}</p>
    </div>
  </body>
</html>",
                "HZ_Mindest_Leistung_Hinweis");
        }

        /// <summary>
        /// Three values go into the summary in the order mass flow, consumer power, minimum mass
        /// flow. The detail sentence is the same generic text as in the power message above and
        /// includes none of them.
        /// </summary>
        public static DitaText HZ_Mindest_Massenstrom_Hinweis(string massenstrom, string leistung, string minmassenstrm)
        {
            return new DitaText(
                $"Požadovaný hmotnostní průtok {massenstrom} pro spotřebič s {leistung} je menší než {minmassenstrm}.",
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
        <p class=""p"">{string.Format("Zkontrolujte prosím zadání, která jste provedli.", massenstrom, leistung, minmassenstrm)}</p>
    </div>
  </body>
</html>",
                "HZ_Mindest_Massenstrom_Hinweis");
        }

        /// <summary>
        /// Plural form for one or more mixer circuits. Summary and detail are the same constant
        /// sentence, unlike the singular method below.
        /// </summary>
        public static DitaText HZ_MischerSchaltungenNichtErkannt()
        {
            return new DitaText(
                "Jeden nebo více směšovacích obvodů nebylo rozpoznáno.",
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
        <p class=""p"">{"Jeden nebo více směšovacích obvodů nebylo rozpoznáno."}</p>
    </div>
  </body>
</html>",
                "HZ_MischerSchaltungenNichtErkannt");
        }

        /// <summary>
        /// Singular mixer-circuit message. Its detail is a different hint from the summary, asking
        /// the user to check whether consumers are fed through different hydraulic circuits.
        /// </summary>
        public static DitaText HZ_MischerschaltungNichtErkannt()
        {
            return new DitaText(
                "Směšovací obvod nelze rozpoznat",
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
        <p class=""p"">{"Zkontrolujte, zda nejsou spotřebiče napájeny přes různé hydraulické okruhy."}</p>
    </div>
  </body>
</html>",
                "HZ_MischerschaltungNichtErkannt");
        }

        /// <summary>
        /// No input. The summary is repeated as the detail paragraph, and the key passed last again
        /// equals the method name.
        /// </summary>
        public static DitaText HZ_NachladeLeistungPufferspeicherFehlt()
        {
            return new DitaText(
                "Kapacita dobíjení není pro návrh vyrovnávací nádrže stanovena.",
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
        <p class=""p"">{"Kapacita dobíjení není pro návrh vyrovnávací nádrže stanovena."}</p>
    </div>
  </body>
</html>",
                "HZ_NachladeLeistungPufferspeicherFehlt");
        }
    }
}
