/*
 * Builds Danish user messages about piping, valve, drainage and ventilation checks, each returned
 * as a new DitaText. Every static method follows the same pattern. It interpolates its string
 * arguments into a one-line plain-text sentence and into a complete HTML page. It then passes both
 * strings, plus a fixed key equal to the method's own name, to the DitaText constructor. The
 * methods share no state and need no call order. Some methods repeat the sentence in the HTML
 * body, while others put a separate hint there that omits the sentence and its arguments.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        
        /// <summary>
        /// AnsprechDruck and WaermeErzeugerLeistung arrive as strings, so any number formatting or
        /// units must already be in them. Both values appear in the plain text and again in the
        /// HTML paragraph.
        /// </summary>
        public static DitaText KeinPassendesSicherheitsventilGefunden(string AnsprechDruck, string WaermeErzeugerLeistung)
        {
            // The second argument is a verbatim interpolated string. Doubled quotes emit one
            // quote, and the doubled braces around the CSS rule emit literal braces instead of
            // opening an interpolation hole. The paragraph content is a nested interpolated string
            // holding the same sentence as the first argument. The third argument is a constant
            // equal to the method name. Because it is written as a literal rather than with
            // nameof, renaming the method leaves the key unchanged.
            return new DitaText($@"Der er ikke fundet nogen sikkerhedsventil, der kan betjenes ved et indstillet tryk på {AnsprechDruck} varmegeneratorens output på {WaermeErzeugerLeistung} kan sikres.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der er ikke fundet nogen sikkerhedsventil, der kan betjenes ved et indstillet tryk på {AnsprechDruck} varmegeneratorens output på {WaermeErzeugerLeistung} kan sikres."}</p>
    </div>
  </body>
</html>", $@"KeinPassendesSicherheitsventilGefunden");
        }

        
        /// <summary>
        /// Both identifiers are placed inside single quotes in the message. An empty HerstellerId
        /// therefore shows as '' rather than disappearing from the sentence.
        /// </summary>
        public static DitaText KeinProduktFuerHerstellerIdUndArtikelnummerGefunden(string HerstellerId, string Artikelnummer)
        {
            // The plain-text sentence and the HTML paragraph are two separate literals. Editing
            // one wording does not update the other, so both must be changed together to stay
            // identical.
            return new DitaText($@"Intet produkt med producent-ID '{HerstellerId}' og artikelnummer '{Artikelnummer}' kunne findes.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Intet produkt med producent-ID '{HerstellerId}' og artikelnummer '{Artikelnummer}' kunne findes."}</p>
    </div>
  </body>
</html>", $@"KeinProduktFuerHerstellerIdUndArtikelnummerGefunden");
        }

        
        /// <summary>
        /// ProduktLink is inserted as given. A null value is interpolated as an empty string. For
        /// example, KeinProduktGefunden(null) yields the plain text "Intet produkt fundet for
        /// fundet." with two adjacent spaces.
        /// </summary>
        public static DitaText KeinProduktGefunden(string ProduktLink)
        {
            // The same sentence, with the same single hole, is built once for the plain text and
            // once inside the HTML paragraph.
            return new DitaText($@"Intet produkt fundet for {ProduktLink} fundet.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Intet produkt fundet for {ProduktLink} fundet."}</p>
    </div>
  </body>
</html>", $@"KeinProduktGefunden");
        }

        
        /// <summary>
        /// Takes two nominal sizes: the component's connection size and the pipe size actually
        /// used. Each value is placed directly after the literal prefix "DN ", so callers pass only
        /// the size value.
        /// </summary>
        public static DitaText KeinRohrVerfuegbarInAnschlussnennweite(string Bauteilnennweite, string Rohrnennweite)
        {
            // The order of the holes matters. Bauteilnennweite fills the first "DN" slot and
            // Rohrnennweite the second. For example, passing "25" and "32" gives "...DN 25 ... DN
            // 32."
            return new DitaText($@"Intet rør tilgængeligt i nominel tilslutningsdiameter DN {Bauteilnennweite} på udtagningsstedet. Fortsæt med rør i DN {Rohrnennweite}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Intet rør tilgængeligt i nominel tilslutningsdiameter DN {Bauteilnennweite} på udtagningsstedet. Fortsæt med rør i DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>", $@"KeinRohrVerfuegbarInAnschlussnennweite");
        }

        
        /// <summary>
        /// Mirrors KeinRohrVerfuegbarInAnschlussnennweite, but the first size is the manually fixed
        /// one, festgelegte_Nennweite. As there, both values follow a literal "DN ".
        /// </summary>
        public static DitaText KeinRohrVerfuegbarInManuellFestgelegterNennweite(string festgelegte_Nennweite, string Rohrnennweite)
        {
            // The plain text and the HTML paragraph carry the same two holes in the same order.
            return new DitaText($@"Ingen rør tilgængelige i manuelt defineret nominel bredde DN {festgelegte_Nennweite}. Fortsæt med rør i DN {Rohrnennweite}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ingen rør tilgængelige i manuelt defineret nominel bredde DN {festgelegte_Nennweite}. Fortsæt med rør i DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>", $@"KeinRohrVerfuegbarInManuellFestgelegterNennweite");
        }

        
        /// <summary>
        /// Takes no arguments, so every call produces the same texts apart from being a new
        /// DitaText instance.
        /// </summary>
        public static DitaText KeinRueckflussVerhinderer()
        {
            // Here the HTML paragraph does not repeat the plain-text sentence. It holds a separate
            // explanation of why the component is needed. The two literals can therefore be edited
            // independently.
            return new DitaText($@"Der er ingen tilbagestrømningssikring i returrøret.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"For at undgå forkert cirkulation er det vigtigt at installere en tilbagestrømningssikring i returrøret."}</p>
    </div>
  </body>
</html>", $@"KeinRueckflussVerhinderer");
        }

        
        /// <summary>
        /// Parameterless message. The plain text and the HTML paragraph are the same fixed
        /// sentence.
        /// </summary>
        public static DitaText KeinRuecklaufAnBypass()
        {
            // Because there are no interpolation holes, the leading $ on the inner strings has no
            // effect on the output. The outer $ is still needed only for the doubled CSS braces
            // and the nested paragraph string.
            return new DitaText($@"Mixer-bypasset er ikke forbundet med nogen retur-undersektion.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Mixer-bypasset er ikke forbundet med nogen retur-undersektion."}</p>
    </div>
  </body>
</html>", $@"KeinRuecklaufAnBypass");
        }

        
        /// <summary>
        /// Single-argument variant of the safety-valve message. It reports only AnsprechDruck,
        /// whereas KeinPassendesSicherheitsventilGefunden also takes WaermeErzeugerLeistung.
        /// </summary>
        public static DitaText KeinSicherheitsventilFuerAnsprechdruckGefunden(string AnsprechDruck)
        {
            // AnsprechDruck appears once in each of the two texts.
            return new DitaText($@"Ingen sikkerhedsventil med et indstillet tryk på {AnsprechDruck} tilgængelig.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ingen sikkerhedsventil med et indstillet tryk på {AnsprechDruck} tilgængelig."}</p>
    </div>
  </body>
</html>", $@"KeinSicherheitsventilFuerAnsprechdruckGefunden");
        }

        
        /// <summary>
        /// Medium names the medium for which no starting component exists. It is inserted between
        /// fixed words, so it should be a display name rather than a code the user cannot read.
        /// </summary>
        public static DitaText KeinStartbauteilVorhanden(string Medium)
        {
            // The plain text and the HTML body carry the same sentence with Medium in the same
            // position.
            return new DitaText($@"Der er ingen startkomponent for mediet {Medium} i tegningen.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der er ingen startkomponent for mediet {Medium} i tegningen."}</p>
    </div>
  </body>
</html>", $@"KeinStartbauteilVorhanden");
        }

        
        /// <summary>
        /// Takes Produkttyp and kvWert as strings. kvWert is shown verbatim, so its decimal
        /// separator and precision are decided by the caller.
        /// </summary>
        public static DitaText KeinStatischesRegulierventilVorhanden(string Produkttyp, string kvWert)
        {
            // Produkttyp fills the first hole and kvWert the second. Swapping the arguments at a
            // call site would silently produce a wrong but well-formed sentence.
            return new DitaText($@"Der findes ingen statisk reguleringsventil af typen {Produkttyp} tilgængelig, der dækker Kv-værdien {kvWert} værdi.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der findes ingen statisk reguleringsventil af typen {Produkttyp} tilgængelig, der dækker Kv-værdien {kvWert} værdi."}</p>
    </div>
  </body>
</html>", $@"KeinStatischesRegulierventilVorhanden");
        }

        
        /// <summary>
        /// Only the product type is reported. Unlike KeinStatischesRegulierventilVorhanden, no Kv
        /// value is taken.
        /// </summary>
        public static DitaText KeinThermischesRegulierVentilVorhanden(string Produkttyp)
        {
            // The same one-hole sentence is used in both the plain text and the HTML paragraph.
            return new DitaText($@"Ingen termisk ventil af typen {Produkttyp} fundet.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ingen termisk ventil af typen {Produkttyp} fundet."}</p>
    </div>
  </body>
</html>", $@"KeinThermischesRegulierVentilVorhanden");
        }

        
        /// <summary>
        /// Message is appended after the literal "Fejl: ", so a caller can pass an underlying error
        /// text next to the component name in Bauteil.
        /// </summary>
        public static DitaText KennlinieKonnteNichtErzeugtWerden(string Bauteil, string Message)
        {
            // Message sits inside the HTML paragraph exactly as passed. Any line breaks it
            // contains are kept as raw characters in that paragraph.
            return new DitaText($@"Den karakteristiske kurve for {Bauteil} kunne ikke genereres. Fejl: {Message}", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Den karakteristiske kurve for {Bauteil} kunne ikke genereres. Fejl: {Message}"}</p>
    </div>
  </body>
</html>", $@"KennlinieKonnteNichtErzeugtWerden");
        }

        
        /// <summary>
        /// Kurzzeichen is the short code that was rejected. It is echoed back in both texts so the
        /// user can see which value triggered the message.
        /// </summary>
        public static DitaText KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt(string Kurzzeichen)
        {
            // A single hole, filled identically in the plain text and the HTML paragraph.
            return new DitaText($@"Forkortelsen {Kurzzeichen} for en enkelt modstand understøttes ikke.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Forkortelsen {Kurzzeichen} for en enkelt modstand understøttes ikke."}</p>
    </div>
  </body>
</html>", $@"KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt");
        }

        
        /// <summary>
        /// Failure counterpart of LeitungenKollidieren_Success. The two methods produce different
        /// keys, because each key is its own method name.
        /// </summary>
        public static DitaText LeitungenKollidieren()
        {
            // The HTML body holds a remedy sentence instead of repeating the collision statement
            // from the plain text.
            return new DitaText($@"Kollision mellem stigende eller faldende rør.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Fjern kollisionen ved at tilpasse rørføringen eller dimensioneringen."}</p>
    </div>
  </body>
</html>", $@"LeitungenKollidieren");
        }

        
        /// <summary>
        /// Success variant. Its key differs from the failure message only by the "_Success" suffix,
        /// which is written out in the third argument.
        /// </summary>
        public static DitaText LeitungenKollidieren_Success()
        {
            // Unlike its failure counterpart, both texts here hold the same confirmation sentence.
            return new DitaText($@"Stigende/faldende rør blev planlagt uden kollisioner.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Stigende/faldende rør blev planlagt uden kollisioner."}</p>
    </div>
  </body>
</html>", $@"LeitungenKollidieren_Success");
        }

        
        /// <summary>
        /// The distance limit is fixed text in the sentence, not a parameter. Changing the limit
        /// means editing this literal.
        /// </summary>
        public static DitaText LetzterSchachtMaximal15MeterVonKanalanschluss()
        {
            // The plain text states the rule. The HTML paragraph instead gives a different, fixed
            // instruction and does not repeat the distance.
            return new DitaText($@"Mandehuller må ikke placeres længere end 15 meter fra den offentlige kloak. [DIN 1986-100 | afsnit 6.6]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der skal være rengøringspropper, så rørene kan rengøres."}</p>
    </div>
  </body>
</html>", $@"LetzterSchachtMaximal15MeterVonKanalanschluss");
        }

        
        /// <summary>
        /// Parameterless rule message. The angle is literal text in the plain-text sentence.
        /// </summary>
        public static DitaText LueftungBenoetigt45GradEinleitung()
        {
            // The HTML body holds only a generic request to adapt the drawing. The rule itself
            // appears only in the first argument.
            return new DitaText($@"Den laterale tilslutning af ventilationen til et nedløbsrør skal være i 45°.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tilpas venligst tegningen i overensstemmelse hermed."}</p>
    </div>
  </body>
</html>", $@"LueftungBenoetigt45GradEinleitung");
        }

        
        /// <summary>
        /// Parameterless rule message whose plain text lists the allowed exceptions inside the
        /// sentence.
        /// </summary>
        public static DitaText LueftungDarfNichtInSwAnfangen()
        {
            // As with LueftungBenoetigt45GradEinleitung, the HTML body is a generic instruction to
            // change the drawing, not a restatement of the rule.
            return new DitaText($@"Ventilationskanaler kan ikke starte i spildevand, undtagen i tilfælde af bypass-ventilation eller ventilationsbypass.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ændr venligst tegningen i overensstemmelse hermed."}</p>
    </div>
  </body>
</html>", $@"LueftungDarfNichtInSwAnfangen");
        }

        
        /// <summary>
        /// Takes four strings: the limit velocity, the fixed nominal size, the velocity reached in
        /// the largest pipe, and the volume flow. All four appear only in the plain-text sentence.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten(string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
        {
            // In the plain text the order is maximum velocity, then "DN" plus the fixed size, then
            // the actual velocity and volume flow inside parentheses. The HTML body uses none of
            // these arguments.
            return new DitaText($@"Max. Flowhastighed på {maximale_Fliessgeschwindigkeit} overskrides med en fast nominel diameter DN {festgelegte_Nennweite} overskrides ({Fliessgeschwindigkeit_von_GroesstemRohr} ved {Volumenstrom}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Kontroller venligst    <ul>
  <li>de anvendte rørmaterialer</li>
  <li>bestemmelsen af nominelle diametre</li>
  <li>volumenstrømmene</li>
  <li>rørføringen</li>
</ul>"}</p>
    </div>
  </body>
</html>", $@"MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten");
        }

        
        /// <summary>
        /// Same as the non-Tw variant, but adds auswahlGrund as a new first parameter. Callers
        /// therefore pass five strings, with every other argument shifted one position.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
        {
            // auswahlGrund is inserted right after the opening words and before
            // maximale_Fliessgeschwindigkeit. The remaining holes keep the order of the
            // four-argument variant.
            return new DitaText($@"Max. strømningshastighed {auswahlGrund} fra {maximale_Fliessgeschwindigkeit} overskrides med en fast nominel diameter DN {festgelegte_Nennweite} overskrides ({Fliessgeschwindigkeit_von_GroesstemRohr} ved {Volumenstrom}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Kontroller venligst    <ul>
  <li>de anvendte rørmaterialer</li>
  <li>bestemmelsen af nominelle diametre</li>
  <li>volumenstrømmene</li>
  <li>rørføringen</li>
</ul>"}</p>
    </div>
  </body>
</html>", $@"MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw");
        }

        
        /// <summary>
        /// Differenzdruck is the permitted maximum named in the message. It is not the measured
        /// value.
        /// </summary>
        public static DitaText MaximalerDifferenzdruckFuerRegulierventilUeberschritten(string Differenzdruck)
        {
            // Only the plain text contains Differenzdruck. The HTML paragraph holds fixed advice,
            // ending in trailing spaces that are copied into the output.
            return new DitaText($@"For reguleringsventilen er det maksimalt tilladte differenstryk på {Differenzdruck} er blevet overskredet.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller rørnettets struktur med hensyn til sektionslængder og tryktab eller placeringen af reguleringsventilerne.   "}</p>
    </div>
  </body>
</html>", $@"MaximalerDifferenzdruckFuerRegulierventilUeberschritten");
        }

        
        /// <summary>
        /// Thermostatic-valve counterpart of
        /// MaximalerDifferenzdruckFuerRegulierventilUeberschritten, with the same single
        /// Differenzdruck argument.
        /// </summary>
        public static DitaText MaximalerDruckverlustFuerThermostatVentilUeberschritten(string Differenzdruck)
        {
            // The HTML body explains the consequence and lists three fixed actions. Differenzdruck
            // appears only in the plain text.
            return new DitaText($@"Det maksimalt tilladte tryktab på {Differenzdruck} er overskredet ved den termostatiske ventil.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Støjgrænsen er overskredet på grund af det høje tryktab.     <ul>
  <li>Kontroller venligst rørføringens struktur</li>
  <li>Kontrollér ventilens produktindstilling</li>
  <li>Indfør et yderligere kontrolniveau</li>
</ul>"}</p>
    </div>
  </body>
</html>", $@"MaximalerDruckverlustFuerThermostatVentilUeberschritten");
        }

        
        /// <summary>
        /// Takes the component type plus the allowed and actual counts, all as strings. The counts
        /// are shown exactly as passed, with no comparison or arithmetic here. For example, "3" and
        /// "5" yield "(tilladt: 3, til stede: 5)".
        /// </summary>
        public static DitaText MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten(string Bauteiltyp, string maximale_Anzahl, string tatsaechliche_Anzahl)
        {
            // The sentence has no trailing period, and the HTML paragraph reproduces it exactly
            // with the same three holes.
            return new DitaText($@"Maksimalt tilladt antal af {Bauteiltyp} overskredet i flowbanen (tilladt: {maximale_Anzahl}, til stede: {tatsaechliche_Anzahl})", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Maksimalt tilladt antal af {Bauteiltyp} overskredet i flowbanen (tilladt: {maximale_Anzahl}, til stede: {tatsaechliche_Anzahl})"}</p>
    </div>
  </body>
</html>", $@"MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten");
        }

        
        /// <summary>
        /// The limit of one is literal text, not a parameter.
        /// </summary>
        public static DitaText MehrAls1Einspritzventil()
        {
            // The plain text and the HTML body are the same fixed sentence.
            return new DitaText($@"Bypass-kredsløbet må kun indeholde præcis 1 indsprøjtningsventil.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bypass-kredsløbet må kun indeholde præcis 1 indsprøjtningsventil."}</p>
    </div>
  </body>
</html>", $@"MehrAls1Einspritzventil");
        }

        
        /// <summary>
        /// Parameterless message with the count written into the text, mirroring
        /// MehrAls1Einspritzventil.
        /// </summary>
        public static DitaText MehrAls1UebergangEinspritzleitungBauteil()
        {
            // Both texts are the same fixed sentence.
            return new DitaText($@"Indsprøjtningskredsløbet må kun indeholde præcis 1 komponent i overførselsindsprøjtningslinjen.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Indsprøjtningskredsløbet må kun indeholde præcis 1 komponent i overførselsindsprøjtningslinjen."}</p>
    </div>
  </body>
</html>", $@"MehrAls1UebergangEinspritzleitungBauteil");
        }

        
        /// <summary>
        /// Parameterless message. The number 2 is literal text in both strings.
        /// </summary>
        public static DitaText MehrAls2AbgehendeLtLeitungen()
        {
            // The plain text states the limit. The HTML paragraph rephrases it as an instruction,
            // so the two literals differ.
            return new DitaText($@"Ikke mere end 2 ventilationskanaler må gå ud", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Sørg for, at der ikke er mere end 2 udgående ventilationskanaler."}</p>
    </div>
  </body>
</html>", $@"MehrAls2AbgehendeLtLeitungen");
        }

        
        /// <summary>
        /// Both arguments are medium names. MediumRuecklaufTeilstrecke fills the first hole and
        /// MediumVorlaufTeilstrecke the second, each followed by a literal "-sektion".
        /// </summary>
        public static DitaText MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk(string MediumRuecklaufTeilstrecke, string MediumVorlaufTeilstrecke)
        {
            // The same two-hole sentence is built twice, once per output form, with the holes in
            // the same order.
            return new DitaText($@"Et {MediumRuecklaufTeilstrecke}-sektion må kun være forbundet med præcis én {MediumVorlaufTeilstrecke}-sektion kan være forbundet.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Et {MediumRuecklaufTeilstrecke}-sektion må kun være forbundet med præcis én {MediumVorlaufTeilstrecke}-sektion kan være forbundet."}</p>
    </div>
  </body>
</html>", $@"MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk");
        }

        
        /// <summary>
        /// Counterpart to KeinProduktGefunden for a lookup that matched more than once. It takes
        /// the same ProduktLink argument.
        /// </summary>
        public static DitaText MehrAlsEinProduktGefunden(string ProduktLink)
        {
            // The plain text and the HTML paragraph contain the same sentence with ProduktLink in
            // one place.
            return new DitaText($@"Mere end ét produkt for {ProduktLink} fundet.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Mere end ét produkt for {ProduktLink} fundet."}</p>
    </div>
  </body>
</html>", $@"MehrAlsEinProduktGefunden");
        }

        
        /// <summary>
        /// Parameterless message, so it does not say which connection or component is affected. Any
        /// such detail must be reported elsewhere.
        /// </summary>
        public static DitaText MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden()
        {
            // Both texts hold the same two-sentence message: the problem followed by the required
            // action.
            return new DitaText($@"Mindst én af komponentens forbindelser kan ikke entydigt henføres til et lag. Forbind kun komponenter i samme lag.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Mindst én af komponentens forbindelser kan ikke entydigt henføres til et lag. Forbind kun komponenter i samme lag."}</p>
    </div>
  </body>
</html>", $@"MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden");
        }

    }
}
