/*
 * Builds DitaText messages about flow paths, pipes, valves and components. Each static method
 * takes values the caller has already turned into strings and returns a new DitaText made of three
 * parts: a one-line Czech message, a complete HTML page whose single paragraph holds a detail
 * text, and the method's own name as a string literal. The detail text is built by an inner
 * string.Format call. The outer call then places it into the page template, so the two formatting
 * passes always run in that order. The methods keep no state and call no other method here, so
 * they can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a block, layer and handle that have no stored component. All three values go
        /// into both the short line and the HTML paragraph, and string.Format renders a null one as
        /// empty text. For example, Layer "0" and Handle "1F" give "(Vrstva: '0' / Handle: '1F')".
        /// </summary>
        public static DitaText FehlendesBauteilFuerBlock(string Block, string Layer, string Handle)
        {
            // The template writes the CSS braces as {{ and }} so that string.Format emits single
            // braces. A single brace there would make string.Format throw a FormatException. {0}
            // is the template's only real placeholder, and it receives the detail text.
            return new DitaText(
            string.Format("Pro{0}' (Vrstva: '{1}' / Handle: '{2}') není uložena žádná komponenta", Block, Layer, Handle),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Pro{0}' (Vrstva: '{1}' / Handle: '{2}') není uložena žádná komponenta", Block, Layer, Handle)), "FehlendesBauteilFuerBlock");
        }

        /// <summary>
        /// Takes no values. Both texts still go through string.Format, which returns them unchanged
        /// as long as they contain no braces. A literal brace added to these texts would have to be
        /// doubled.
        /// </summary>
        public static DitaText FehlendesPartnersymbolRegulierventil()
        {
            // Here the short line names the missing partner symbol, while the detail paragraph
            // tells the user what to insert next to the balancing valve, so the two texts differ.
            return new DitaText(
            string.Format("U vyvažovacího ventilu chybí symbol partnera."),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Vedle vyvažovacího ventilu vložte uzavírací ventil s oddělením sekcí.")), "FehlendesPartnersymbolRegulierventil");
        }
        /// <summary>
        /// Has the same fixed shape as the method above: no parameters, a short statement that the
        /// control valve is missing, and a detail sentence stating that every circulation circuit
        /// needs at least one thermal or static control valve.
        /// </summary>
        public static DitaText FehlendesRegulierventil()
        {
            // The third argument spells out the method name, so renaming the method leaves this
            // literal as it is; it has to be edited separately.
            return new DitaText(
            string.Format("Chybí regulační ventil."),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Každý cirkulační okruh vyžaduje alespoň jeden tepelný nebo statický regulační ventil.")), "FehlendesRegulierventil");
        }

        /// <summary>
        /// bauteilAnzahl is placed only into the short line, and the detail paragraph is a fixed
        /// sentence about sizing the diaphragm expansion vessel. For example, "3" gives "Pro 3
        /// Chybí obsah složky (složek).".
        /// </summary>
        public static DitaText FehlendeVolumenAngabe(string bauteilAnzahl)
        {
            // The value arrives as a string, so string.Format inserts it verbatim, with no number
            // or culture formatting; the caller decides how the count looks.
            return new DitaText(
            string.Format("Pro {0} Chybí obsah složky (složek).", bauteilAnzahl),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Specifikace obsahu je nutná pro správný návrh membránové expanzní nádoby.", bauteilAnzahl)), "FehlendeVolumenAngabe");
        }

        /// <summary>
        /// Wraps an error text produced elsewhere. Fehlermeldung follows the colon in both texts,
        /// whose leading words differ slightly. For example, "timeout" ends both lines with ":
        /// timeout".
        /// </summary>
        public static DitaText FehlerBeimLadenDerBauteilBeschriftungsmerkmale(string Fehlermeldung)
        {
            // The inner Format runs first, so braces inside Fehlermeldung are copied as plain text
            // and are never parsed as placeholders by the outer Format; only the template itself
            // is scanned for {0}.
            return new DitaText(
            string.Format("Funkce chybného načítání komponent a označování sekcí: {0}", Fehlermeldung),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Chyba při načítání prvků označování komponent a sekcí: {0}", Fehlermeldung)), "FehlerBeimLadenDerBauteilBeschriftungsmerkmale");
        }
        /// <summary>
        /// Three values fill the message in order: component name {0}, product identifier {1} and
        /// error details {2}. The same sentence serves both texts. For example, "Pump", "X1" and
        /// "not found" end with "'Pump'. Identifikátor produktu: 'X1'. Podrobnosti: not found.".
        /// </summary>
        public static DitaText FehlerBeimLadenDerProduktDatenVonBauteil(string Bauteil, string DatanormLink, string Fehlerbeschreibung)
        {
            // The format string is written out twice rather than shared, so a wording change must
            // be made in both copies to keep the two texts equal.
            return new DitaText(
            string.Format("Chyba při inicializaci dat produktu komponenty '{0}'. Identifikátor produktu: '{1}'. Podrobnosti: {2}.", Bauteil, DatanormLink, Fehlerbeschreibung),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Chyba při inicializaci dat produktu komponenty '{0}'. Identifikátor produktu: '{1}'. Podrobnosti: {2}.", Bauteil, DatanormLink, Fehlerbeschreibung)), "FehlerBeimLadenDerProduktDatenVonBauteil");
        }
        /// <summary>
        /// Takes no values. The short line says the section is wrongly connected, and the detail
        /// asks the user to check the drawing.
        /// </summary>
        public static DitaText FehlerhaftAngeschlosseneTeilstrecke()
        {
            // Each call builds a new DitaText; nothing is cached between calls.
            return new DitaText(
            string.Format("Nesprávně připojený úsek."),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Zkontrolujte výkres.")), "FehlerhaftAngeschlosseneTeilstrecke");
        }
        /// <summary>
        /// Reports a corrected device count at the fresh-water station. festgelegteanzahl fills {0}
        /// and maximaleanzahl fills {1}, so "12" and "8" give "z 12 na 8 opraveno.".
        /// </summary>
        public static DitaText FestgelegteAnzahlGeraeteZirkulationKorrigiert(string festgelegteanzahl, string maximaleanzahl)
        {
            // Both parameters are strings, so the method does not check that the second is smaller
            // than the first; whatever the caller passes is printed.
            return new DitaText(
            string.Format("Stanovený počet spotřebičů ve stanici sladké vody byl snížen z {0} na {1} opraveno.", festgelegteanzahl, maximaleanzahl),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Stanovený počet spotřebičů ve stanici sladké vody byl snížen z {0} na {1} opraveno.", festgelegteanzahl, maximaleanzahl)), "FestgelegteAnzahlGeraeteZirkulationKorrigiert");
        }
        /// <summary>
        /// Takes four values in order: the apparatus name, the design volume flow, its pressure
        /// loss and the maximum allowed loss. Each is inserted once into the sentence used for both
        /// texts.
        /// </summary>
        public static DitaText FestgelegterApparatHatZuHohenDruckverlust(string apparat, string auslegungsvolumenstrom, string druckverlust, string maximalZulässigerDruckverlust)
        {
            // The format string contains no units, so any unit shown comes from the strings passed
            // in.
            return new DitaText(
            string.Format("Jediný dostupný produkt z{0}' s objemovým tokem {1} má tlakovou ztrátu {2}která překračuje maximální přípustnou tlakovou ztrátu {3} je překročena.", apparat, auslegungsvolumenstrom, druckverlust, maximalZulässigerDruckverlust),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Jediný dostupný produkt z{0}' s objemovým tokem {1} má tlakovou ztrátu {2}která překračuje maximální přípustnou tlakovou ztrátu {3} je překročena.", apparat, auslegungsvolumenstrom, druckverlust, maximalZulässigerDruckverlust)), "FestgelegterApparatHatZuHohenDruckverlust");
        }

        /// <summary>
        /// The short line carries the values: {0} is the maximum velocity, {1} the nominal diameter
        /// after "DN", {2} the velocity in the largest pipe and {3} the volume flow in parentheses.
        /// The detail paragraph is a fixed checklist.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross(string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            // The detail text contains a ul list. It is inserted into the paragraph without
            // encoding, so its tags become list markup in the page.
            return new DitaText(
            string.Format("Max. Rychlost proudění {0} je překročena při dostupném jmenovitém průměru DN {1} je překročena ({2} s {3}).", maximale_Fliessgeschwindigkeit, Nennweite, Fliessgeschwindigkeit_von_groesstem_Rohr, Volumenstrom),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(@"Zkontrolujte prosím     <ul>
  <li>použité materiály potrubí</li>
  <li>stanovení jmenovitých průměrů v předchozích částech.</li>
  <li>objemové průtoky</li>
  <li>vedení potrubí</li>
</ul>", maximale_Fliessgeschwindigkeit, Nennweite, Fliessgeschwindigkeit_von_groesstem_Rohr, Volumenstrom)), "FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross");
        }

        /// <summary>
        /// A variant of the method above with one extra leading value, auswahlGrund. It shifts
        /// every other placeholder up by one: {0} reason, {1} maximum velocity, {2} DN, {3}
        /// velocity and {4} volume flow.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            // The five values reach string.Format as an argument array, so every placeholder index
            // must stay within 0 to 4; a higher index makes Format throw a FormatException.
            return new DitaText(
            string.Format("Max. rychlost proudění {0} z {1} je překročena při dostupném jmenovitém průměru DN {2} je překročen ({3} s {4}).", auswahlGrund, maximale_Fliessgeschwindigkeit, Nennweite, Fliessgeschwindigkeit_von_groesstem_Rohr, Volumenstrom),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(@"Zkontrolujte prosím     <ul>
  <li>použité materiály potrubí</li>
  <li>stanovení jmenovitých průměrů v předchozích částech.</li>
  <li>objemové průtoky</li>
  <li>vedení potrubí</li>
</ul>", auswahlGrund, maximale_Fliessgeschwindigkeit, Nennweite, Fliessgeschwindigkeit_von_groesstem_Rohr, Volumenstrom)), "FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw");
        }

        /// <summary>
        /// Reports a velocity below the minimum: {0} is the current velocity, {1} the section type
        /// and {2} the required minimum, as in "0.4 m/s", "X", "0.5 m/s".
        /// </summary>
        public static DitaText FliessgeschwindigkeitMinUnterschritten(string geschwindigkeitAktuell, string teilstreckenTyp, string geschwindigkeitMin)
        {
            // Square brackets and the vertical bar in the cited reference are ordinary characters
            // for string.Format; only curly braces would need doubling. The detail is a fixed hint
            // to review the velocities set in the options.
            return new DitaText(
            string.Format("Rychlost proudění {0} v úseku typu{1}' je příliš nízká. Musí být alespoň {2} být alespoň [DIN 1986-100 | odst. 14.1.5.3]", geschwindigkeitAktuell, teilstreckenTyp, geschwindigkeitMin),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(@"Zkontrolujte rychlosti proudění nastavené v možnostech a případně zvolte vhodné řady potrubí.", geschwindigkeitAktuell, teilstreckenTyp, geschwindigkeitMin)), "FliessgeschwindigkeitMinUnterschritten");
        }
        /// <summary>
        /// Takes four values: {0} is the section number, {1} the maximum velocity from the pipe
        /// filter, {2} the zeta threshold and {3} the reduced velocity. The sentence says that a
        /// zeta value at or above {2} lowered the limit from {1} to {3}.
        /// </summary>
        public static DitaText FliessgeschwZuGrossWegenZetawertZuGross(string teilstreckenNummer, string maxFließgeschwindigkeitGemäßRohrFilter, string maxZetaWertFürGroßeFließgeschwindigkeiten, string maxGeschwindigkeitBeiGroßemZetaWert)
        {
            // The >= in the text is plain characters for string.Format. In the HTML it can stay as
            // it is, since > needs no escaping inside element content.
            return new DitaText(
            string.Format("Maximální rychlost proudění není pozorována v části toku. {0} není dodržena. Stanovená maximální rychlost proudění {1} v důsledku hodnoty zeta >= {2} byla snížena na {3} byla snížena.", teilstreckenNummer, maxFließgeschwindigkeitGemäßRohrFilter, maxZetaWertFürGroßeFließgeschwindigkeiten, maxGeschwindigkeitBeiGroßemZetaWert),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Maximální rychlost proudění není pozorována v části toku. {0} není dodržena. Stanovená maximální rychlost proudění {1} v důsledku hodnoty zeta >= {2} byla snížena na {3} byla snížena.", teilstreckenNummer, maxFließgeschwindigkeitGemäßRohrFilter, maxZetaWertFürGroßeFließgeschwindigkeiten, maxGeschwindigkeitBeiGroßemZetaWert)), "FliessgeschwZuGrossWegenZetawertZuGross");
        }
        /// <summary>
        /// A fixed message for a flow path with no consumer; the short line and the detail
        /// paragraph are the same sentence.
        /// </summary>
        public static DitaText FliesswegEnthaeltKeinenVerbraucher()
        {
            // With no arguments, string.Format only copies the literal, yet the call keeps the
            // same shape as the methods that do take values.
            return new DitaText(
            string.Format("Cesta toku neobsahuje spotřebitele."),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Cesta toku neobsahuje spotřebitele.")), "FliesswegEnthaeltKeinenVerbraucher");
        }
        /// <summary>
        /// Anzahl is the consumer count shown in both texts; "3" gives "Dráha toku obsahuje 3
        /// spotřebitele. Povolena je pouze jedna.". The method does not compare the count with one
        /// itself.
        /// </summary>
        public static DitaText FliesswegEnthaeltZuVieleVerbraucher(string Anzahl)
        {
            // Passing null for Anzahl prints nothing between the words, because string.Format
            // renders a null argument as an empty string.
            return new DitaText(
            string.Format("Dráha toku obsahuje {0} spotřebitele. Povolena je pouze jedna.", Anzahl),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Dráha toku obsahuje {0} spotřebitele. Povolena je pouze jedna.", Anzahl)), "FliesswegEnthaeltZuVieleVerbraucher");
        }
        /// <summary>
        /// A fixed message for a flow path wrongly integrated into the cold-water circuit, repeated
        /// as the detail paragraph.
        /// </summary>
        public static DitaText FliesswegFalschInPwccEingebunden()
        {
            // The last argument is the method name verbatim; every method here passes its own name
            // in this position.
            return new DitaText(
            string.Format("Průtoková cesta není správně integrována do okruhu studené vody."),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Průtoková cesta není správně integrována do okruhu studené vody.")), "FliesswegFalschInPwccEingebunden");
        }
        /// <summary>
        /// Fehlermeldung follows the colon in both texts. For example, "no pipe series" gives
        /// "Průtoková trasa není dimenzovatelná: no pipe series".
        /// </summary>
        public static DitaText FliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            // An empty Fehlermeldung leaves both texts ending in a colon and a space.
            return new DitaText(
            string.Format("Průtoková trasa není dimenzovatelná: {0}", Fehlermeldung),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Průtoková trasa není dimenzovatelná: {0}", Fehlermeldung)), "FliesswegNichtDimensionierbar");
        }
        /// <summary>
        /// A fixed message for a flow path without a start component, used for both the short line
        /// and the detail.
        /// </summary>
        public static DitaText FliesswegOhneStartbauteil()
        {
            // The surrounding page matches every other method here: it links commonltr.css and
            // sets a 10pt Segoe UI body font.
            return new DitaText(
            string.Format("Průtoková trasa bez spouštěcího prvku"),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Průtoková trasa bez spouštěcího prvku")), "FliesswegOhneStartbauteil");
        }
        /// <summary>
        /// A fixed message that a heating flow path with a valve radiator must not contain another
        /// thermostatic valve; the same sentence forms both texts.
        /// </summary>
        public static DitaText FliesswegVentilHkMitThermostatventil()
        {
            // The meta tag declares utf-8 as the page encoding, which matches the non-ASCII Czech
            // letters in the inserted text.
            return new DitaText(
            string.Format("Průtoková cesta topení s ventilovým radiátorem nesmí obsahovat další termostatický ventil."),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Průtoková cesta topení s ventilovým radiátorem nesmí obsahovat další termostatický ventil.")), "FliesswegVentilHkMitThermostatventil");
        }

        /// <summary>
        /// Reports that the chosen product is missing in the section's DN and that design went on
        /// in a larger one. Bauteil fills the quoted name and Nennweite the number after "DN", so
        /// "Valve" and "25" give "'Valve' není k dispozici" and "DN 25 navrženo.".
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            // The texts match those of the smaller-diameter variant below, so the two results
            // differ only in the name string passed last.
            return new DitaText(
            string.Format("'{0}' není k dispozici ve jmenovité šířce řezu. Je navržen v DN {1} navrženo.", Bauteil, Nennweite),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("'{0}' není k dispozici ve jmenovité šířce řezu. Je navržen v DN {1} navrženo.", Bauteil, Nennweite)), "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet");
        }
        /// <summary>
        /// The counterpart of the method above for a smaller diameter, taking the same two values
        /// in the same positions.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            // The wording says neither larger nor smaller, so the direction is carried only by the
            // method name in the third argument.
            return new DitaText(
            string.Format("'{0}' není k dispozici ve jmenovité šířce řezu. Je navržen v DN {1} navrženo.", Bauteil, Nennweite),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("'{0}' není k dispozici ve jmenovité šířce řezu. Je navržen v DN {1} navrženo.", Bauteil, Nennweite)), "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet");
        }
        /// <summary>
        /// The variant in which a neutral product was used in a larger DN. Bauteil goes inside the
        /// quotes and Nennweite after "DN", in both texts.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            // These texts equal those of the following smaller-DN variant; again, only the name
            // literal tells the two apart.
            return new DitaText(
            string.Format("'{0}' není k dispozici v dílčí jmenovité šířce úseku. Je navržen produktově neutrálně v DN {1} produktově neutrální.", Bauteil, Nennweite),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("'{0}' není k dispozici v dílčí jmenovité šířce úseku. Je navržen produktově neutrálně v DN {1} produktově neutrální.", Bauteil, Nennweite)), "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet");
        }
        /// <summary>
        /// The neutral-product counterpart for a smaller DN, taking the same Bauteil and Nennweite
        /// values.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            // The verbatim @ literal keeps the template's line breaks and indentation, so the page
            // text begins with a newline before the html tag.
            return new DitaText(
            string.Format("'{0}' není k dispozici v dílčí jmenovité šířce úseku. Je navržen produktově neutrálně v DN {1} produktově neutrální.", Bauteil, Nennweite),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("'{0}' není k dispozici v dílčí jmenovité šířce úseku. Je navržen produktově neutrálně v DN {1} produktově neutrální.", Bauteil, Nennweite)), "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet");
        }
        /// <summary>
        /// Takes only the component name, with no DN, and states that the calculation continued
        /// with a matching neutral product.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet(string Bauteil)
        {
            // A single argument selects the one-object overload of string.Format, where a null
            // Bauteil also formats as empty text.
            return new DitaText(
            string.Format("Pro složku{0}' nebyl vybraný produkt nalezen. Výpočet pokračoval s odpovídajícím neutrálním produktem.", Bauteil),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Pro složku{0}' nebyl vybraný produkt nalezen. Výpočet pokračoval s odpovídajícím neutrálním produktem.", Bauteil)), "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet");
        }
        /// <summary>
        /// Reports a component with no stored zeta value in DN Nennweite and says the calculation
        /// continues with zeta 0, for example for "Bend" and "20".
        /// </summary>
        public static DitaText FuerDasBauteilIstKeinZetawertHinterlegt(string Bauteil, string Nennweite)
        {
            // The 0 in the text is a literal digit, not a placeholder, so it reads 0 whatever
            // values are passed.
            return new DitaText(
            string.Format("Pro složku{0}' v DN {1} není uložena žádná hodnota zeta. Výpočet pokračuje s hodnotou zeta 0.", Bauteil, Nennweite),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Pro složku{0}' v DN {1} není uložena žádná hodnota zeta. Výpočet pokračuje s hodnotou zeta 0.", Bauteil, Nennweite)), "FuerDasBauteilIstKeinZetawertHinterlegt");
        }
        /// <summary>
        /// Aussendurchmesser is the outer pipe diameter shown in both texts. For example, "28 mm"
        /// gives "Pro vnější průměr trubky 28 mm není žádná izolace.".
        /// </summary>
        public static DitaText FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(string Aussendurchmesser)
        {
            // The diameter string is inserted unchanged at {0}, once in each text.
            return new DitaText(
            string.Format("Pro vnější průměr trubky {0} není žádná izolace.", Aussendurchmesser),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Pro vnější průměr trubky {0} není žádná izolace.", Aussendurchmesser)), "FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung");
        }
        /// <summary>
        /// A fixed summary message that no product could be found for at least one fitting. It
        /// names no fitting, so the detail paragraph repeats the same sentence.
        /// </summary>
        public static DitaText FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden()
        {
            // The short line and the HTML detail are built from separate literals, so editing one
            // does not change the other.
            return new DitaText(
            string.Format("Alespoň u jedné tvarovky se nepodařilo identifikovat žádný výrobek."),
            string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Alespoň u jedné tvarovky se nepodařilo identifikovat žádný výrobek.")), "FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden");
        }
    }
}
