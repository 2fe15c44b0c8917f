/*
 * Builds ready-made messages for a calculation and drawing tool, written in Dutch. Each public
 * static method returns a new DitaText made of three parts: a one-line plain text, a full HTML
 * page and a key string. The HTML page comes from the same inline template every time, filled by
 * string.Format with a detail text. That detail either repeats the plain text or adds advice,
 * sometimes as an HTML list. Methods with parameters take preformatted strings and insert them
 * into the texts. No method keeps state, so they can be called in any order, and every call builds
 * fresh strings.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes a cause text and places it at the end of the message, so for ursache "X" the plain
        /// text ends with "Oorzaak: X.". The same sentence is built a second time as the HTML
        /// detail, so both forms read the same. A null cause is written as an empty string in both.
        /// </summary>
        public static DitaText MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden(string ursache)
        {
            {
                // The DitaText gets its three parts in this order: plain text, HTML page, and a
                // key literal that repeats the method name, so renaming the method leaves the key
                // unchanged. The CSS braces in the template are doubled because the template is
                // itself a format string; single braces there would make string.Format throw a
                // FormatException. The verbatim literal starts with a line break, so the page text
                // begins with a newline before the html tag. The detail fills {0} as an argument,
                // so braces inside it are not parsed and any tags in it stay as markup.
                return new DitaText(
                    string.Format("De vereiste stroomafwaartse volumestroom voor een turbulente ringflow kon niet worden bepaald. Oorzaak: {0}.", ursache),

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
</html>",
                        string.Format("De vereiste stroomafwaartse volumestroom voor een turbulente ringflow kon niet worden bepaald. Oorzaak: {0}.", ursache)),
                    "MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden"
                    );
            }
        }
        /// <summary>
        /// The plain text shows both percentages, so ("30","25") reads "Het vulniveau van min. 30%
        /// is niet bereikt (25%).". The percent signs come from the format string, so callers pass
        /// bare numbers.
        /// </summary>
        public static DitaText MinimalerFüllungsgradUnterschritten(string füllingsgradmin, string effektiverFüllungsGrad)
        {
            {
                // The HTML detail is fixed advice about a low fill level and has no placeholders.
                // string.Format ignores the two values passed to it, so the page does not show the
                // numbers.
                return new DitaText(
                    string.Format("Het vulniveau van min. {0}% is niet bereikt ({1}%).", füllingsgradmin, effektiverFüllungsGrad),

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
</html>",
                        string.Format("Als het vulniveau te laag is, wordt het sponseffect verminderd of niet meer gegeven. Controleer het verloop en de afmetingen van de sectie.", füllingsgradmin, effektiverFüllungsGrad)),
                    "MinimalerFüllungsgradUnterschritten"
                    );
            }
        }
        /// <summary>
        /// Reports a pressure loss outside a target range, so ("10","20","25") makes the plain text
        /// end with "[10 - 20] (25).". The three strings are inserted as given, so units and number
        /// formatting must already be in them.
        /// </summary>
        public static DitaText MischerDruckverlustNichtOptimal(string optimalerDruckVerlustMin, string optimalerDruckVerlustMax, string druckverlust)
        {
            {
                // The HTML detail is a fixed "Controleer" hint followed by a two-item ul list. Its
                // format string has no placeholders, so none of the three arguments appears, and
                // the list ends up inside the template's p element.
                return new DitaText(
                    string.Format("Het drukverlies over de menger ligt buiten de ontwerpdoelwaarde van [{0} - {1}] ({2}).", optimalerDruckVerlustMin, optimalerDruckVerlustMax, druckverlust),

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
</html>",
                        string.Format("Controleer    <ul>\r\n  <li>de flows en de verdeling van het netwerk</li>\r\n  <li>de ingestelde productvolgorde of het ingestelde product</li>\r\n</ul>", optimalerDruckVerlustMin, optimalerDruckVerlustMax, druckverlust)),
                    "MischerDruckverlustNichtOptimal"
                    );
            }
        }
        /// <summary>
        /// Takes no input and returns the same texts on every call: a short plain message and, in
        /// HTML, a list of four circuit kinds.
        /// </summary>
        public static DitaText MischerSchaltungNichtErkannt()
        {
            {
                // The plain text is passed as a literal without string.Format. The list is a
                // verbatim literal given directly as the {0} argument, so its line breaks stay in
                // the page text.
                return new DitaText(
                    "Mengcircuit werd niet herkend.",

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
</html>",
                        @"Ondersteunde circuits zijn:    <ul>
  <li>Doorbuigingscircuit</li>
  <li>Mengcircuit</li>
  <li>Bypass-circuit</li>
  <li>Injectie circuit</li>
</ul>"),
                    "MischerSchaltungNichtErkannt"
                    );
            }
        }
        /// <summary>
        /// Takes no parameters. The plain text states that a circuit coupling was found to be not
        /// allowed, while the HTML adds the condition and three remedies as list items.
        /// </summary>
        public static DitaText MischerSchaltungsVerkettungUnzulaessig()
        {
            {
                // The plain text is a verbatim literal with no placeholders and is used as it
                // stands, without string.Format.
                return new DitaText(
                    @"Ontoelaatbare koppeling van circuits wordt herkend.",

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
</html>",
                        @"Bij het koppelen van circuits moeten de hoeveelheden tussen de circuits variabel of constant zijn.  <ul>
  <li>Pas het circuit dienovereenkomstig aan.</li>
  <li>Controleer het aantal pompen; indien nodig wordt een pomp opgenomen in de geselecteerde startcomponent.</li>
  <li>Scheid de circuits met behulp van een hydraulische separator.</li>
</ul>"),
                    "MischerSchaltungsVerkettungUnzulaessig"
                    );
            }
        }
        /// <summary>
        /// Takes two temperature strings and puts the mixer value first and the inlet value second,
        /// in both texts.
        /// </summary>
        public static DitaText MischerVorlaufTemperaturZuGross(string mischerTemperatur, string vorlaufTemperatur)
        {
            {
                // The plain text is built by concatenation, while the HTML detail uses
                // string.Format with the same sentence. Both give the same wording, and a null
                // argument becomes empty in either form. With ("70 °C","60 °C") both read
                // "...aanvoertemperatuur 70 °C van de menger is groter dan de temperatuur 60
                // °C...".
                return new DitaText(
                    @"De gespecificeerde aanvoertemperatuur " + mischerTemperatur + " van de menger is groter dan de temperatuur " + vorlaufTemperatur + " aan de ingang van de menger.",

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
</html>",
                        string.Format("De gespecificeerde aanvoertemperatuur {0} van de menger is groter dan de temperatuur {1} aan de ingang van de menger.", mischerTemperatur, vorlaufTemperatur)),
                    "MischerVorlaufTemperaturZuGross"
                    );
            }
        }
        /// <summary>
        /// Names the pipe in single quotes in the plain text, so Rohr "R1" reads "... voor de
        /// leiding 'R1'.".
        /// </summary>
        public static DitaText MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(string Rohr)
        {
            {
                // The HTML detail is advice with a two-item list and a closing sentence. It has no
                // {0}, so the pipe name passed to it is not shown on the page.
                return new DitaText(
                    string.Format(@"Het isolatieproduct uit de catalogus biedt niet voldoende isolatie voor de leiding '{0}'.", Rohr),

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
</html>",
                        string.Format("Controleer   <ul>\r\n  <li>de procentuele isolatiedikte</li>\r\n  <li>het geselecteerde isolatieproduct</li>\r\n</ul>      Of schakel over op isolatie volgens de voorschriften of handmatig.", Rohr)),
                    "MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen"
                    );
            }
        }
        /// <summary>
        /// Takes no parameters and returns the same texts on every call.
        /// </summary>
        public static DitaText MitEtaThermVerbesserteEinregulierungsErgebnisse()
        {
            {
                // The plain text ends with a bracketed suffix "[TELVIRO]" that the HTML detail
                // leaves out; apart from that the two sentences match.
                return new DitaText(
                    @"Met een afsluiter van afsluiter afsluiter afsluiter worden betere balanceerresultaten bereikt op deze installatiepositie. [TELVIRO]",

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
</html>",
                        @"Met een afsluiter van afsluiter afsluiter afsluiter worden betere balanceerresultaten bereikt op deze installatiepositie."),
                    "MitEtaThermVerbesserteEinregulierungsErgebnisse"
                    );
            }
        }
        /// <summary>
        /// Has the same shape as the method above, with a shorter sentence and no input.
        /// </summary>
        public static DitaText MitMultiThermVerbesserteEinregulierungsErgebnisse()
        {
            {
                // As above, only the plain text carries the bracketed suffix, and the HTML detail
                // stops at the end of the sentence.
                return new DitaText(
                    @"Met een afsluiter van de afsluiter worden betere balanceerresultaten bereikt op deze installatiepositie. [TELVIRO]",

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
</html>",
                        @"Met een afsluiter van de afsluiter worden betere balanceerresultaten bereikt op deze installatiepositie."),
                    "MitMultiThermVerbesserteEinregulierungsErgebnisse"
                    );
            }
        }
        /// <summary>
        /// Takes a count as a string and places it inside the sentence, so "3" reads "Potentiële
        /// problemen werden 3 herkend...".
        /// </summary>
        public static DitaText MoeglicheProblemBeiErfassungDerZeichnung(string Anzahl)
        {
            {
                // The same format string is written again for the HTML detail, so a change of
                // wording has to be made in both literals to keep them alike.
                return new DitaText(
                    string.Format(@"Potentiële problemen werden {0} herkend toen de tekening werd gemaakt.", Anzahl),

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
</html>",
                        string.Format("Potentiële problemen werden {0} herkend toen de tekening werd gemaakt.", Anzahl)),
                    "MoeglicheProblemBeiErfassungDerZeichnung"
                    );
            }
        }
        /// <summary>
        /// Reports a nominal size larger than that of an outgoing section, so ("50","40") reads "DN
        /// 50 is groter dan DN 40 van een uitgaande sectie.". The "DN " prefix comes from the
        /// format string, so callers pass the bare size.
        /// </summary>
        public static DitaText NennweitenVergroesserungAbgehend(string nennweiteZuGroß, string nennweiteAbgehend)
        {
            {
                // The HTML detail is a fixed note with no placeholders, and the two sizes passed
                // to it are ignored.
                return new DitaText(
                    string.Format(@"Nominale diameter vergroting: DN {0} is groter dan DN {1} van een uitgaande sectie.", nennweiteZuGroß, nennweiteAbgehend),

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
</html>",
                        string.Format("Deze fout moet worden beschouwd als een waarschuwing als er een as-built berekening beschikbaar is.", nennweiteZuGroß, nennweiteAbgehend)),
                    "NennweitenVergroesserungAbgehend"
                    );
            }
        }
        /// <summary>
        /// Mirrors the outgoing case for an incoming section, with the same parameter order: the
        /// larger size first.
        /// </summary>
        public static DitaText NennweitenVergroesserungEingehend(string nennweiteZuGroß, string nennweiteEingehend)
        {
            {
                // The HTML note has no placeholders, so the two sizes do not reach the page. Its
                // wording differs from the note in the outgoing case.
                return new DitaText(
                    string.Format(@"Nominale diametervergroting: DN {0} is groter dan DN {1} van een binnenkomende sectie.", nennweiteZuGroß, nennweiteEingehend),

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
</html>",
                        string.Format("Deze fout moet worden beschouwd als een waarschuwing als er een voorraadberekening beschikbaar is.", nennweiteZuGroß, nennweiteEingehend)),
                    "NennweitenVergroesserungEingehend"
                    );
            }
        }
        /// <summary>
        /// Reports a size reduction relative to an outgoing section, so ("32","40") reads "DN 32 is
        /// kleiner dan DN 40 van een uitgaande sectie.".
        /// </summary>
        public static DitaText NennweitenVerkleinerungAbgehend(string nennweiteZuKlein, string nennweiteAbgehend)
        {
            {
                // The HTML advice ignores both arguments and has the same wording as in the
                // incoming reduction case.
                return new DitaText(
                    string.Format(@"Nominale diameter: DN {0} is kleiner dan DN {1} van een uitgaande sectie.", nennweiteZuKlein, nennweiteAbgehend),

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
</html>",
                        string.Format("Selecteer in de opties pijpseries met de vereiste nominale diameters of groter en controleer het netwerk voor de gespecificeerde nominale diameters.", nennweiteZuKlein, nennweiteAbgehend)),
                    "NennweitenVerkleinerungAbgehend"
                    );
            }
        }
        /// <summary>
        /// The incoming counterpart of the reduction message: the smaller size comes first and the
        /// incoming one second.
        /// </summary>
        public static DitaText NennweitenVerkleinerungEingehend(string nennweiteZuKlein, string nennweiteEingehend)
        {
            {
                // Its HTML advice matches the outgoing reduction text word for word, so both
                // literals have to be changed together to stay alike.
                return new DitaText(
                    string.Format(@"Nominale diameter: DN {0} is kleiner dan DN {1} van een inkomend deel.", nennweiteZuKlein, nennweiteEingehend),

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
</html>",
                        string.Format("Selecteer in de opties pijpseries met de vereiste nominale diameters of groter en controleer het netwerk voor de gespecificeerde nominale diameters.", nennweiteZuKlein, nennweiteEingehend)),
                    "NennweitenVerkleinerungEingehend"
                    );
            }
        }
        /// <summary>
        /// Takes no input. The plain text says a ventilation section has no outgoing lines, and the
        /// HTML asks the user to check its connection.
        /// </summary>
        public static DitaText NichtAngeschlosseneLtTeilstrecke()
        {
            {
                // Both texts are fixed literals, so the returned strings are the same on every
                // call.
                return new DitaText(
                    @"Ventilatiesectie heeft geen uitgaande leidingen.",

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
</html>",
                        @"Controleer de aansluiting van de ventilatiesectie."),
                    "NichtAngeschlosseneLtTeilstrecke"
                    );
            }
        }
        /// <summary>
        /// Takes the missing pressure as a ready string and places it after "ten minste", so "200
        /// Pa" reads "ten minste 200 Pa plus drukverlies ...".
        /// </summary>
        public static DitaText NichtGenuegendDruckInTeilstrecke(string fehlender_Druck)
        {
            {
                // The same sentence forms the HTML detail, built a second time from the same
                // argument.
                return new DitaText(
                    string.Format(@"Onvoldoende druk in deelsectie: ten minste {0} plus drukverlies van volgende deelsecties ontbreekt.", fehlender_Druck),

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
</html>",
                        string.Format("Onvoldoende druk in deelsectie: ten minste {0} plus drukverlies van volgende deelsecties ontbreekt.", fehlender_Druck)),
                    "NichtGenuegendDruckInTeilstrecke"
                    );
            }
        }
        /// <summary>
        /// Takes the medium first and the connection name second, so ("X","A1") reads "Niet
        /// aangesloten X aansluiting van 'A1'.". Both parameters are plain strings, so swapped
        /// arguments compile and put the name where the medium belongs.
        /// </summary>
        public static DitaText NichtVerbundenerAnschluss(string medium, string anschluss)
        {
            {
                // The HTML detail repeats the plain sentence with the same two arguments in the
                // same order.
                return new DitaText(
                    string.Format(@"Niet aangesloten {0} aansluiting van '{1}'.", medium, anschluss),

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
</html>",
                        string.Format("Niet aangesloten {0} aansluiting van '{1}'.", medium, anschluss)),
                    "NichtVerbundenerAnschluss"
                    );
            }
        }
        /// <summary>
        /// Takes no input. Both forms say the symbol is no longer supported and point to the
        /// consumer properties.
        /// </summary>
        public static DitaText NutzungseinheitenSymbolNichtMehrUnterstuezt()
        {
            {
                // The plain text and the HTML detail are separate copies of the same literal.
                return new DitaText(
                    @"Het symbool voor de gebruikseenheid wordt niet langer ondersteund. De gebruikseenheid kan nu direct worden geselecteerd in de eigenschappen van de verbruiker.",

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
</html>",
                        @"Het symbool voor de gebruikseenheid wordt niet langer ondersteund. De gebruikseenheid kan nu direct worden geselecteerd in de eigenschappen van de verbruiker."),
                    "NutzungseinheitenSymbolNichtMehrUnterstuezt"
                    );
            }
        }
        /// <summary>
        /// Takes no input. The count 1 is fixed in the literal, together with the singular
        /// "pijpuiteinde".
        /// </summary>
        public static DitaText OpenPipe1()
        {
            {
                // The plain text and the HTML detail carry the same literal.
                return new DitaText(
                    @"Pijp met 1 open pijpuiteinde",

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
</html>",
                        @"Pijp met 1 open pijpuiteinde"),
                    "OpenPipe1"
                    );
            }
        }
        /// <summary>
        /// The fixed counterpart for two open pipe ends, using the plural form.
        /// </summary>
        public static DitaText OpenPipe2()
        {
            {
                // The plain text and the HTML detail carry the same literal.
                return new DitaText(
                    @"Pijp met 2 open pijpuiteinden",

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
</html>",
                        @"Pijp met 2 open pijpuiteinden"),
                    "OpenPipe2"
                    );
            }
        }
        /// <summary>
        /// Works for any count passed as a string, so "5" reads "Er zijn in totaal 5 open
        /// pijpeinden". This sentence has no final period, unlike most messages here.
        /// </summary>
        public static DitaText OpenPipes(string anzahl)
        {
            {
                // The HTML detail uses the same format string and argument as the plain text.
                return new DitaText(
                    string.Format(@"Er zijn in totaal {0} open pijpeinden", anzahl),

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
</html>",
                        string.Format("Er zijn in totaal {0} open pijpeinden", anzahl)),
                    "OpenPipes"
                    );
            }
        }
        /// <summary>
        /// Takes three strings: the value shown after "voor", the available pressure per metre, and
        /// the minimum per metre. With ("A","B","C") the sentence reads "...voor A
        /// gedimensioneerd... met B minder is dan C.".
        /// </summary>
        public static DitaText OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(string vorgabe
            , string verfuegbarer_Druck_pro_Meter, string minimaler_Druck_pro_Meter)
        {
            {
                // In this verbatim literal, each doubled quote yields one double-quote character.
                // The HTML copy below writes the same quotes as \" in a regular literal, so both
                // texts come out identical.
                return new DitaText(
                    string.Format(@"Deactiveer de opties 'Verdiepingsleidingen en individuele toevoerleidingen voor {0} gedimensioneerd"" en ""Hoofdverdeelleidingen hebben de neiging kleiner te zijn"", omdat de beschikbare druk in het meest ongunstige stromingstraject met {1} minder is dan {2}.",
                        vorgabe, verfuegbarer_Druck_pro_Meter, minimaler_Druck_pro_Meter),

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
</html>",
                        string.Format("Deactiveer de opties 'Verdiepingsleidingen en individuele toevoerleidingen voor {0} gedimensioneerd\" en \"Hoofdverdeelleidingen hebben de neiging kleiner te zijn\", omdat de beschikbare druk in het meest ongunstige stromingstraject met {1} minder is dan {2}.", vorgabe, verfuegbarer_Druck_pro_Meter, minimaler_Druck_pro_Meter)),
                    "OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein"
                    );
            }
        }
        /// <summary>
        /// Takes the symbol ID or section type first and the product sequence ID second, so
        /// ("T1","7") reads "... voor 'T1' ... (ID='7').".
        /// </summary>
        public static DitaText OptionenProduktNichtVerfuegbar(string symbolIdOderTeilstreckenTyp, string produktfolge)
        {
            {
                // The HTML detail is advice with no placeholders, and both arguments passed to it
                // are ignored.
                return new DitaText(
                    string.Format(@"De productvolgorde die is ingesteld in de opties voor '{0}' is niet beschikbaar in de huidige materiaalconfiguratie (ID='{1}').", symbolIdOderTeilstreckenTyp, produktfolge),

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
</html>",
                        string.Format("Pas de ontwerpopties aan of wijzig de materiaalconfiguratie.", symbolIdOderTeilstreckenTyp, produktfolge)),
                    "OptionenProduktNichtVerfuegbar"
                    );
            }
        }
        /// <summary>
        /// Takes no input and reports a pipe segment of length 0, using the same literal in both
        /// forms.
        /// </summary>
        public static DitaText PipeSegmentLaenge0()
        {
            {
                return new DitaText(
                    @"Buissegment met lengte 0 gevonden.",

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
</html>",
                        @"Buissegment met lengte 0 gevonden."),
                    "PipeSegmentLaenge0"
                    );
            }
        }
        /// <summary>
        /// Takes a connection name and quotes it, so "A1" reads "... aansluiting 'A1' is niet
        /// ingesteld.".
        /// </summary>
        public static DitaText PositionVonAnschlussNichtGesetzt(string Anschluss)
        {
            {
                // The HTML detail repeats the plain sentence, including the "Fout bij
                // gegevensinvoer:" prefix.
                return new DitaText(
                    string.Format(@"Fout bij gegevensinvoer: De positie van aansluiting '{0}' is niet ingesteld.", Anschluss),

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
</html>",
                        string.Format("Fout bij gegevensinvoer: De positie van aansluiting '{0}' is niet ingesteld.", Anschluss)),
                    "PositionVonAnschlussNichtGesetzt"
                    );
            }
        }
        /// <summary>
        /// Takes no input and returns a fixed message about problems while copying sections, with
        /// the same literal in both forms.
        /// </summary>
        public static DitaText ProblemeBeimKopierenVonTeilstrecken()
        {
            {
                return new DitaText(
                    @"Er waren problemen bij het kopiëren van gedeeltelijke secties.",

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
</html>",
                        @"Er waren problemen bij het kopiëren van gedeeltelijke secties."),
                    "ProblemeBeimKopierenVonTeilstrecken"
                    );
            }
        }
        /// <summary>
        /// Takes a component name and quotes it in both forms, so "V1" reads "... de component 'V1'
        /// kan niet worden bepaald.".
        /// </summary>
        public static DitaText ProduktFolgeFuerBauteilKannNichtErmitteltWerden(string Bauteilname)
        {
            {
                // The HTML detail repeats the plain sentence with the same argument.
                return new DitaText(
                    string.Format(@"De productvolgorde voor de component '{0}' kan niet worden bepaald.", Bauteilname),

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
</html>",
                        string.Format("De productvolgorde voor de component '{0}' kan niet worden bepaald.", Bauteilname)),
                    "ProduktFolgeFuerBauteilKannNichtErmitteltWerden"
                    );
            }
        }
        /// <summary>
        /// Reports an empty product sequence for the named component, quoting the name in the same
        /// way as the method above.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältKeineProdukte(string Bauteilname)
        {
            {
                // Both forms use the same sentence and argument, so the page shows the component
                // name as well.
                return new DitaText(
                    string.Format(@"De productreeks van component '{0}' bevat geen producten.", Bauteilname),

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
</html>",
                        string.Format("De productreeks van component '{0}' bevat geen producten.", Bauteilname)),
                    "ProduktFolgeVonBauteilEnthältKeineProdukte"
                    );
            }
        }
        /// <summary>
        /// Reports a sequence with more than one product. Together with the two methods above, it
        /// covers the cases where a component's sequence is not found, empty, or holds more than
        /// one product, each with its own key.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältMehrAls1Produkt(string Bauteilname)
        {
            {
                // Both forms use the same sentence. The count 1 is fixed in the literal, not
                // passed in.
                return new DitaText(
                    string.Format(@"De productreeks van component '{0}' bevat meer dan 1 product.", Bauteilname),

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
</html>",
                        string.Format("De productreeks van component '{0}' bevat meer dan 1 product.", Bauteilname)),
                    "ProduktFolgeVonBauteilEnthältMehrAls1Produkt"
                    );
            }
        }
    }
}
