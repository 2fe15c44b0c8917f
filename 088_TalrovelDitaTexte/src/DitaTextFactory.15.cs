/*
 * Builds user-facing messages for pipe network design checks as DitaText objects, one static
 * factory method per message. Every method returns a new DitaText from three named arguments: a
 * one-line English text, an HTML help page, and a nummer key that repeats the method's own name.
 * All HTML pages share the same head, with a commonltr.css link and an inline body font rule, and
 * differ only in the paragraph inside the taskbody div. String parameters are placed into the
 * texts exactly as passed, with no parsing or formatting. No method keeps state, so calls can come
 * in any order.
 */
using System;
using System.Linq;
using Talrovel.Messages.Contracts;
using Talrovel.DitaTexte;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {

        /// <summary>
        /// Reports a collector pipe that cannot be joined to a vertical pipe because of its bevel.
        /// FaseLength appears only in the English line: "45°" gives "...with a bevel of 45°." The
        /// HTML page carries only a generic request to correct the drawing. A null FaseLength
        /// interpolates as an empty string, giving "a bevel of ." in the text.
        /// </summary>
        public static DitaText RBZ_SammelleitungFase(string FaseLength)
        {

            // The HTML is a verbatim interpolated string. Doubled quotes become single quotes in
            // the output, and the doubled braces around the CSS rule become literal braces rather
            // than placeholders. The page starts with a line break because the literal opens
            // directly after $@".
            return new DitaText(
                        englishText: $@"Collector pipe cannot be connected to a vertical pipe with a bevel of {FaseLength}.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please correct the drawing."}</p>
    </div>
  </body>
</html>",

                        nummer: "RBZ_SammelleitungFase");

        }


        /// <summary>
        /// Takes no input, so every call yields the same content, though each call creates its own
        /// DitaText instance.
        /// </summary>
        public static DitaText RBZ_UmlueftungAbstand()
        {

            // The nested {$"..."} in the paragraph is an interpolated string without holes, so it
            // evaluates to its literal text unchanged.
            return new DitaText(
                        englishText: $@"Air circulation cannot be designed due to insufficient distance.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please correct the drawing."}</p>
    </div>
  </body>
</html>",

                        nummer: "RBZ_UmlueftungAbstand");
        }

        /// <summary>
        /// Same as RBZ_UmlueftungAbstand except for the word "horizontal" in the English line and
        /// the nummer key. The HTML paragraph is identical.
        /// </summary>
        public static DitaText RBZ_UmlueftungAbstandHorizontal()
        {

            // nummer is a string literal, not derived from the method name. Renaming the method
            // leaves the key unchanged, so the two must be kept matching by hand.
            return new DitaText(
                        englishText: $@"Air circulation cannot be designed due to insufficient horizontal distance.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please correct the drawing."}</p>
    </div>
  </body>
</html>",

                        nummer: "RBZ_UmlueftungAbstandHorizontal");
        }

        /// <summary>
        /// Reports a room height below the draught height. No heights are passed in, so the message
        /// cannot show the actual values.
        /// </summary>
        public static DitaText RBZ_UmlueftungRaumgrenze()
        {

            // The English line states the cause, while the HTML paragraph only asks for a drawing
            // correction.
            return new DitaText(
                        englishText: $@"Air circulation cannot be designed as the room height is less than the draught height.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please correct the drawing."}</p>
    </div>
  </body>
</html>",

                        nummer: "RBZ_UmlueftungRaumgrenze");
        }

        /// <summary>
        /// Carries no data on which consumers are involved. The caller has to point out the
        /// location some other way.
        /// </summary>
        public static DitaText RBZ_UmlueftungZwischenVerbraucher()
        {

            return new DitaText(
                        englishText: $@"Air circulation cannot be placed between the last two consumers.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please correct the drawing."}</p>
    </div>
  </body>
</html>",

                        nummer: "RBZ_UmlueftungZwischenVerbraucher");
        }

        /// <summary>
        /// Parameterless message about consumers found in the threading area.
        /// </summary>
        public static DitaText RBZ_VerbraucherImAusfaedelungsbereich()
        {

            return new DitaText(
                        englishText: $@"There must not be any consumers in the threading area.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please correct the drawing."}</p>
    </div>
  </body>
</html>",

                        nummer: "RBZ_VerbraucherImAusfaedelungsbereich");
        }

        /// <summary>
        /// Parameterless message for an incoming vertical pipe placed within the area of a
        /// component connection.
        /// </summary>
        public static DitaText RBZ_VertikaleLeitungZuNaheAnAnschluss()
        {

            return new DitaText(
                        englishText: $@"An incoming vertical pipe is located in the area of a component connection.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please correct the drawing."}</p>
    </div>
  </body>
</html>",

                        nummer: "RBZ_VertikaleLeitungZuNaheAnAnschluss");
        }

        /// <summary>
        /// Reports a valve whose operating point lies outside its authority range. All seven values
        /// arrive as finished strings and appear only in the English line. The template adds the
        /// "%" and "m³/h" units, so values must be passed without them. Example: "V1", "50", "25",
        /// "2.5", "1.0", "60", "3.1" gives "...the valve 'V1' of 50-25% (Kv value 2.5-1.0 m³/h) is
        /// left. Operating point: 60% (Kv value 3.1 m³/h)." The maximum prints before the minimum
        /// here, the reverse of StrangregulierVentileInAutoritaetsBereich_Success.
        /// </summary>
        public static DitaText RegulierVentilAusserhalbVonAutoritaetsBereich(
            string ventilBezeichnung,
            string autoritaetMax,
            string autoritaetMin,
            string autoritaetMaxKv,
            string autoritaetMinKv,
            string ventilAutoritaet,
            string ventilAutoritaetKv
            )
        {
            // The nested string is a regular, not verbatim, interpolated string. Each \r\n
            // therefore becomes a real carriage return and line feed in the HTML. After a run of
            // spaces, a bulleted list of four remedies follows the first sentence inside the
            // paragraph.
            return new DitaText(
                        englishText: $@"The authority range of the valve '{ventilBezeichnung}' of {autoritaetMax}-{autoritaetMin}% (Kv value {autoritaetMaxKv}-{autoritaetMinKv} m³/h) is left. Operating point: {ventilAutoritaet}% (Kv value {ventilAutoritaetKv} m³/h).",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check the use of additional control technology.      <ul>\r\n  <li>Use a multi-stage adjustment with upstream control unit.</li>\r\n  <li>Adapt the pipework routing.</li>\r\n  <li>Change the product sequence.</li>\r\n  <li>Change the permissible authority range in the design options.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",

                        nummer: "RegulierVentilAusserhalbVonAutoritaetsBereich");

        }

        /// <summary>
        /// Both values appear in the English line and in the HTML paragraph. "3.0 bar" and "3.4
        /// bar" give "...outlet pressure of 3.0 bar is exceeded at the regulating valve (3.4 bar)."
        /// No unit is added here, so the strings must carry their own.
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUeberschritten(string MaxDifferenzdruck, string Differenzdruck)
        {
            // The inner string here has holes. Values are interpolated into it first, and that
            // result is then placed into the outer page. Interpolated results are not parsed
            // again, so braces inside a value stay literal.
            return new DitaText(

                        englishText: $@"The maximum permissible outlet pressure of {MaxDifferenzdruck} is exceeded at the regulating valve ({Differenzdruck}).",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"The maximum permissible outlet pressure of {MaxDifferenzdruck} is exceeded at the regulating valve ({Differenzdruck})."}</p>
    </div>
  </body>
</html>",

                        nummer: "RegulierventilDifferenzDruckBereichUebergabeUeberschritten");
        }

        /// <summary>
        /// Counterpart of the exceeded variant for the lower limit. The limit comes first and the
        /// actual pressure second, the same order as
        /// RegulierventilDifferenzDruckBereichUebergabeUeberschritten, so callers can choose
        /// between the two by condition alone.
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUnterschritten(string MinDifferenzdruck, string Differenzdruck)
        {
            return new DitaText(

                        englishText: $@"The minimum permissible outlet pressure of {MinDifferenzdruck} is undershot at the regulating valve ({Differenzdruck}).",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"The minimum permissible outlet pressure of {MinDifferenzdruck} is undershot at the regulating valve ({Differenzdruck})."}</p>
    </div>
  </body>
</html>",

                        nummer: "RegulierventilDifferenzDruckBereichUebergabeUnterschritten");
        }

        /// <summary>
        /// The English line ends with a bracketed reference tag, while the HTML paragraph states
        /// where the cleaning pipes belong: at accessible points where a vertical pipe turns into a
        /// collector pipe.
        /// </summary>
        public static DitaText ReinigungsrohreAmEndeDerFallleitung()
        {
            return new DitaText(

                        englishText: $@"Cleaning pipes must be provided at the end of a downpipe [DIN 1986-100 | Para. 6.6]",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Cleaning pipes in downpipes or pipe end closures must be provided at accessible points at the transition from a vertical pipe to a collector pipe."}</p>
    </div>
  </body>
</html>",

                        nummer: "ReinigungsrohreAmEndeDerFallleitung");
        }

        /// <summary>
        /// The method name and its nummer literal both contain the letter ü, so the key string is
        /// not plain ASCII.
        /// </summary>
        public static DitaText ReinigungsverschlüsseAlle20Meter()
        {
            // The 20-metre spacing is fixed text in both strings, not a parameter. Changing the
            // rule means editing both strings.
            return new DitaText(

                        englishText: $@"Cleaning plugs in underground pipes and collector pipes must be provided at least every 20 metres. [DIN 1986-100 | Para. 6.6]",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"To enable the pipe to be cleaned, cleaning plugs must be provided every 20 metres."}</p>
    </div>
  </body>
</html>",

                        nummer: "ReinigungsverschlüsseAlle20Meter");
        }

        /// <summary>
        /// The 60 m spacing is also fixed text in both strings. Neither the diameter in the name
        /// nor the measured distance is passed in.
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter()
        {
            return new DitaText(

                        englishText: $@"Manholes with open flow are to be provided every 60 m in underground pipes without changes in direction. [DIN 1986-100 | Para. 6.6]",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Cleaning plugs must be provided every 60 m to allow the pipe to be cleaned."}</p>
    </div>
  </body>
</html>",

                        nummer: "ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter");
        }

        /// <summary>
        /// Same shape as the 20 m and 60 m messages, with 40 metres written into both texts.
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter()
        {
            return new DitaText(

                        englishText: $@"Cleaning closures in underground pipes without changes of direction must be provided at least every 40 metres. [DIN 1986-100 | Para. 6.6]",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"To enable the pipe to be cleaned, cleaning plugs must be provided every 40 metres."}</p>
    </div>
  </body>
</html>",

                        nummer: "ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter");
        }

        /// <summary>
        /// The HTML paragraph repeats the English line word for word, so the help page adds no
        /// further guidance.
        /// </summary>
        public static DitaText RlvBefindetSichNichtInVerbraucherTeilstrecke()
        {

            return new DitaText(

                        englishText: $@"The return fitting is not located on the same section (connection pipe) as the associated radiator.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"The return fitting is not located on the same section (connection pipe) as the associated radiator."}</p>
    </div>
  </body>
</html>",

                        nummer: "RlvBefindetSichNichtInVerbraucherTeilstrecke");
        }

        /// <summary>
        /// Parameterless message. The English text and the HTML paragraph are identical.
        /// </summary>
        public static DitaText RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde()
        {

            return new DitaText(

                        englishText: $@"Pipe is not set, although the section has already been dimensioned.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Pipe is not set, although the section has already been dimensioned."}</p>
    </div>
  </body>
</html>",

                        nummer: "RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde");
        }

        /// <summary>
        /// The English line reports too many outlets for the stored fittings. The HTML suggests
        /// reducing the outlets or joining continuous pipes so that no short circuits remain.
        /// </summary>
        public static DitaText RohrKreuzungsPunktWirdNichtUnterstuetzt()
        {

            return new DitaText(

                        englishText: $@" The number of outlets exceeds the maximum outlets of the stored fittings.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please correct the pipe routing so that the number of outlets is reduced, or connect the continuous pipes so that there are no short circuits."}</p>
    </div>
  </body>
</html>",

                        nummer: "RohrKreuzungsPunktWirdNichtUnterstuetzt");
        }

        /// <summary>
        /// Parameterless message. The HTML asks the user to check the section length and the number
        /// of bends.
        /// </summary>
        public static DitaText RohrlaengeKleiner0()
        {

            return new DitaText(

                        englishText: $@"Pipe lengths cannot be determined due to the pipe fittings.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"No pipe length can be determined on the basis of the pipe fittings. Please check the section length and the number of bends."}</p>
    </div>
  </body>
</html>",

                        nummer: "RohrlaengeKleiner0");
        }

        /// <summary>
        /// Reports a missing diaphragm expansion vessel for the pipe network. The help text spells
        /// out one vessel per generator plus one for the rest of the network.
        /// </summary>
        public static DitaText RohrnetzMagFehlt()
        {

            // Inside the nested regular string, \" produces a quote character around the vessel
            // term. In the outer verbatim part, quotes must be doubled instead.
            return new DitaText(

                        englishText: $@"A diaphragm expansion vessel is required for the pipe network in the hydraulic distribution system.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"One diaphragm expansion vessel is required per thermal generator. A diaphragm expansion vessel is also required for the rest of the distribution system network. This \"pipe network diaphragm expansion vessel\" must be separated from the thermal generators by a shut-off valve in addition to the cap valve."}</p>
    </div>
  </body>
</html>",

                        nummer: "RohrnetzMagFehlt");
        }

        /// <summary>
        /// The single value appears in both texts. "A2" gives "Pipe series A2 not found." A null
        /// value leaves a double space in its place.
        /// </summary>
        public static DitaText RohrreiheNichtGefunden(
            string Rohrreihe
            )
        {
            return new DitaText(

                        englishText: $@"Pipe series {Rohrreihe} not found.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Pipe series {Rohrreihe} not found."}</p>
    </div>
  </body>
</html>",

                        nummer: "RohrreiheNichtGefunden");
        }

        /// <summary>
        /// Fixed message. The HTML names the return pipe as the usual place for backflow
        /// preventers.
        /// </summary>
        public static DitaText RueckflussVerhindererImVorlauf()
        {

            return new DitaText(
                        englishText: $@"There is a backflow preventer in the flow pipe.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Backflow preventers are usually installed in the return pipe."}</p>
    </div>
  </body>
</html>",

                        nummer: "RueckflussVerhindererImVorlauf");
        }

        /// <summary>
        /// Shows the two temperatures as a pair in flow/return order: "55" and "70" give "(system
        /// temperature 55/70)". The method compares nothing, so the caller alone decides when the
        /// message applies.
        /// </summary>
        public static DitaText RuecklaufTemperaturGroesserVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {

            // The spaces around the HTML sentence stay in the string, but a browser collapses them
            // when it renders the paragraph.
            return new DitaText(

                        englishText: $@"Check the temperature entries for plausibility (system temperature {vorlauftemperatur}/{rücklauftemperatur})",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"  Flow temperatures must always be greater than the return temperature.   "}</p>
    </div>
  </body>
</html>",

                        nummer: "RuecklaufTemperaturGroesserVorlauftemperatur");
        }

        /// <summary>
        /// Parameterless message. The minimum DN 100 for more than two WCs is written into the
        /// text, not passed in.
        /// </summary>
        public static DitaText SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein()
        {

            return new DitaText(

                        englishText: $@"A collective connection pipe with more than 2 WCs must be designed in at least DN 100. [DIN 1986-100 | Para. 14.1.3.3]",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"In the options, select pipe series that contain the required nominal diameters (or larger)."}</p>
    </div>
  </body>
</html>",

                        nummer: "SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein");
        }

        /// <summary>
        /// Fixed minimum of DN 50 in the English line. The HTML asks for pipe series with large
        /// enough nominal widths in the options.
        /// </summary>
        public static DitaText SammelLeitungMindestensDN50()
        {

            return new DitaText(
                        englishText: $@"A collector pipe must have a minimum nominal diameter of DN 50. [DIN 1986-100 | Para. 14.1.3.3]",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"In the options, select pipe series that contain the required nominal widths (or larger)."}</p>
    </div>
  </body>
</html>",

                        nummer: "SammelLeitungMindestensDN50");
        }

        /// <summary>
        /// Parameterless message requiring a manhole outside the building in front of the public
        /// sewer.
        /// </summary>
        public static DitaText SchachtNachKanalanschlussErforderlich()
        {

            return new DitaText(
                        englishText: $@"It is necessary to provide a manhole outside the building in front of the public sewer. [DIN 1986-100 | Para. 6.6]",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Cleaning plugs must be provided to enable cleaning of the pipework."}</p>
    </div>
  </body>
</html>",

                        nummer: "SchachtNachKanalanschlussErforderlich");
        }
        /// <summary>
        /// druckstufenNummer appears only in the English line, e.g. "2" gives "...in pressure stage
        /// 2." The HTML paragraph stays generic.
        /// </summary>
        public static DitaText Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden(
            string druckstufenNummer
            )
        {
            return new DitaText(

                        englishText: $@"The simulation has not yet been carried out for the flushing system in pressure stage {druckstufenNummer}.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check the flushing technology in the simulation."}</p>
    </div>
  </body>
</html>",

                        nummer: "Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden");
        }

        /// <summary>
        /// Both counts appear in both texts. "70" and "1" give "Slaves: 70. Master: 1." The limit
        /// of 62 is literal text and is not checked against the counts here.
        /// </summary>
        public static DitaText Spueltechnik_ZuVieleTeilnehmerFuerCANBus(string AnzahlSlaves, string AnzahlMaster)
        {

            return new DitaText(

                        englishText: $@"Too many CAN bus participants. Slaves: {AnzahlSlaves}. Master: {AnzahlMaster}. A maximum of 62 CAN bus participants can be connected per master. Change a slave to master. Or change the 'Control added' property to 'Yes' for a component with an assigned master connection.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Too many CAN bus participants. Slaves: {AnzahlSlaves}. Master: {AnzahlMaster}. A maximum of 62 CAN bus participants can be connected per master. Change a slave to master. Or change the 'Control added' property to 'Yes' for a component with an assigned master connection."}</p>
    </div>
  </body>
</html>",

                        nummer: "Spueltechnik_ZuVieleTeilnehmerFuerCANBus");
        }

        /// <summary>
        /// Reports a passed check rather than a fault. The minimum prints first: "25" and "50" give
        /// "...authority range of 25-50%." The template adds the percent sign.
        /// </summary>
        public static DitaText StrangregulierVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
        {

            return new DitaText(

                        englishText: $@"All balancing valves are within the authority range of {autoritaetMin}-{autoritaetMax}%.",
                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"All balancing valves are within the authority range of {autoritaetMin}-{autoritaetMax}%."}</p>
    </div>
  </body>
</html>",

                        nummer: "StrangregulierVentileInAutoritaetsBereich_Success");
        }

        /// <summary>
        /// Fixed message for a line longer than the storey height. The HTML gives a short
        /// instruction to shorten it.
        /// </summary>
        public static DitaText StrangSymboleGeschosshoeheUeberschritten()
        {
            return new DitaText(

                        englishText: $@"The line length exceeds the storey height of the storey frame and is ignored for the line symbol creation.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Shorten the line length"}</p>
    </div>
  </body>
</html>",

                        nummer: "StrangSymboleGeschosshoeheUeberschritten");
        }

        /// <summary>
        /// Fixed message. The English line and the HTML paragraph carry the same sentence.
        /// </summary>
        public static DitaText StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig()
        {

            return new DitaText(

                        englishText: $@"Line symbols are only permitted within a storey frame.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Line symbols are only permitted within a storey frame."}</p>
    </div>
  </body>
</html>",

                        nummer: "StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig");

        }

        /// <summary>
        /// Reports a cancelled adapter search. The timeout length is not passed in, so the text
        /// cannot show it.
        /// </summary>
        public static DitaText SucheAdapterkombinationTimeout()
        {

            return new DitaText(
                 englishText: $@"Search for the adapter combination was cancelled (timeout).",
                httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Search for the adapter combination was cancelled (timeout)."}</p>
    </div>
  </body>
</html>",

                        nummer: "SucheAdapterkombinationTimeout");
        }

        /// <summary>
        /// Parameterless message. The HTML paragraph repeats the English sentence.
        /// </summary>
        public static DitaText TeilstreckeBestehtNurAusGeneriertenBauteilen()
        {
            return new DitaText(
                        englishText: $@"Section consists only of generated components.",

                        httpText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Section consists only of generated components."}</p>
    </div>
  </body>
</html>",

                        nummer: "TeilstreckeBestehtNurAusGeneriertenBauteilen");
        }
    }
}
