/*
 * Builds German messages about pipe and duct network problems such as flow speed, pressure loss,
 * nominal diameters, mixer circuits and fill levels. Each message is returned as a DitaText made
 * from three strings: a one-line summary, a complete HTML page, and a third string equal to the
 * method's own name. Every method fills the same HTML skeleton, which declares UTF-8, links
 * commonltr.css and sets a Segoe UI 10pt body font. Only the text inside the single paragraph
 * changes from method to method. The methods keep no state and call nothing but the DitaText
 * constructor, so they can be called in any order.
 */
using Talrovel.Messages.Contracts; using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The summary puts the four strings into fixed slots. For example, "2,0 m/s", "25", "2,3
        /// m/s" and "1,2 m³/h" give "Max. Fließgeschwindigkeit von 2,0 m/s wird bei festgelegter
        /// Nennweite DN 25 überschritten (2,3 m/s bei 1,2 m³/h)." The template already writes "DN
        /// ", so the diameter is passed as the bare number. The HTML paragraph uses none of the
        /// parameters and lists four things to check.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten(string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
        {
            // In this verbatim interpolated string, doubled quotes become single quotes in the
            // output. The doubled braces around the CSS rule become literal braces, so the style
            // block passes through interpolation unchanged. The only real hole is the paragraph
            // body. Interpolating a null parameter yields an empty string rather than an
            // exception, so a null value leaves a gap in the sentence.
            return new DitaText(
                 $"Max. Fließgeschwindigkeit von {maximale_Fliessgeschwindigkeit} wird bei festgelegter Nennweite DN {festgelegte_Nennweite} überschritten ({Fliessgeschwindigkeit_von_GroesstemRohr} bei {Volumenstrom}).",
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
        <p class=""p"">{$@"Bitte prüfen Sie:
   <ul>
  <li>die verwendeten Rohrmaterialien</li>
  <li>die Festsetzung von Nennweiten</li>
  <li>die Volumenströme</li>
  <li>die Leitungsführung</li>
</ul>"}</p>
    </div>
  </body>
</html>",
"MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten"
                 );
        }
        /// <summary>
        /// This matches the method above, except that auswahlGrund is placed between "Max.
        /// Fließgeschwindigkeit" and "von". For example, a reason "X" gives "Max.
        /// Fließgeschwindigkeit X von 2,0 m/s wird ...". The HTML page is identical to the one
        /// above. The third string differs from it only by the Tw suffix, so a change to the advice
        /// list has to be made in both methods to keep them alike.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
        {
            return new DitaText(
                 $"Max. Fließgeschwindigkeit {auswahlGrund} von {maximale_Fliessgeschwindigkeit} wird bei festgelegter Nennweite DN {festgelegte_Nennweite} überschritten ({Fliessgeschwindigkeit_von_GroesstemRohr} bei {Volumenstrom}).",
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
        <p class=""p"">{$@"Bitte prüfen Sie:
   <ul>
  <li>die verwendeten Rohrmaterialien</li>
  <li>die Festsetzung von Nennweiten</li>
  <li>die Volumenströme</li>
  <li>die Leitungsführung</li>
</ul>"}</p>
    </div>
  </body>
</html>",
"MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw"
                 );
        }
        /// <summary>
        /// The single value is written after "von" with no unit added, so the caller supplies the
        /// unit inside the string. The help paragraph is fixed advice about section lengths,
        /// pressure losses and valve placement. Its nested literal ends with a line break and
        /// spaces before the closing p tag, and these appear in the output.
        /// </summary>
        public static DitaText MaximalerDifferenzdruckFuerRegulierventilUeberschritten(string Differenzdruck)
        {
            return new DitaText(
                 $"Für das Regulierventil wurde der maximal zulässige Differenzdruck von {Differenzdruck} überschritten.",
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
        <p class=""p"">{$@"Bitte überprüfen Sie den Aufbau des Rohrnetzes bezüglich der Teilstreckenlängen und Druckverluste bzw. die Positionierung der Regulierventile.
  "}</p>
    </div>
  </body>
</html>",
                 "MaximalerDifferenzdruckFuerRegulierventilUeberschritten"
                 );
        }
        /// <summary>
        /// The parameter is named Differenzdruck, but the sentence calls the value the permitted
        /// Druckverlust at the thermostat valve; it is inserted after "von" exactly as passed. The
        /// help paragraph does not use the value. It states that the noise limit is exceeded and
        /// lists three remedies.
        /// </summary>
        public static DitaText MaximalerDruckverlustFuerThermostatVentilUeberschritten(string Differenzdruck)
        {
            return new DitaText(
                 $"Der maximal zulässige Druckverlust von {Differenzdruck} wird am Thermostatventil überschritten.",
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
        <p class=""p"">{$@"Durch den hohen Druckverlust wird die Geräuschgrenze überschritten.
    <ul>
  <li>Bitte überpüfen Sie den Aufbau des Rohrnetzes</li>
  <li>Überprüfen Sie die Produkteinstellung des Ventils</li>
  <li>Führen Sie eine weitere Regelebene ein</li>
</ul>"}</p>
    </div>
  </body>
</html>",
"MaximalerDruckverlustFuerThermostatVentilUeberschritten"
                 );
        }
        /// <summary>
        /// The summary and the paragraph use the same template with the same three values. For
        /// example, "Pumpen", "1" and "2" give "Maximal zulässige Anzahl von Pumpen im Fließweg
        /// überschritten (erlaubt: 1, vorhanden: 2)" in both places, with no closing period.
        /// Editing one copy of the sentence without the other makes the two texts differ.
        /// </summary>
        public static DitaText MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten(string Bauteiltyp, string maximale_Anzahl, string tatsaechliche_Anzahl)
        {
            return new DitaText(
                 $"Maximal zulässige Anzahl von {Bauteiltyp} im Fließweg überschritten (erlaubt: {maximale_Anzahl}, vorhanden: {tatsaechliche_Anzahl})",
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
        <p class=""p"">{$"Maximal zulässige Anzahl von {Bauteiltyp} im Fließweg überschritten (erlaubt: {maximale_Anzahl}, vorhanden: {tatsaechliche_Anzahl})"}</p>
    </div>
  </body>
</html>",
"MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten"
                 );
        }
        /// <summary>
        /// This method takes no parameters, so every call yields the same content. The summary and
        /// the paragraph are the same fixed sentence. The paragraph hole holds a plain string
        /// literal, so nothing is interpolated there.
        /// </summary>
        public static DitaText MehrAls1Einspritzventil()
        {
            return new DitaText(
                 "Die Bypassschaltung darf nur genau 1 Einspritzventil enthalten.",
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
        <p class=""p"">{"Die Bypassschaltung darf nur genau 1 Einspritzventil enthalten."}</p>
    </div>
  </body>
</html>",
"MehrAls1Einspritzventil"
                 );
        }
        /// <summary>
        /// The message is fully fixed, like the single-injection-valve message above. The summary
        /// and the paragraph carry the identical sentence about exactly one transition component in
        /// the injection circuit.
        /// </summary>
        public static DitaText MehrAls1UebergangEinspritzleitungBauteil()
        {
            return new DitaText(
                 "Die Einspritzschaltung darf nur genau 1 Übergangeinspritzleitungs-Bauteil enthalten.",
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
        <p class=""p"">{"Die Einspritzschaltung darf nur genau 1 Übergangeinspritzleitungs-Bauteil enthalten."}</p>
    </div>
  </body>
</html>",
"MehrAls1UebergangEinspritzleitungBauteil"
                 );
        }
        /// <summary>
        /// The summary states the rule that no more than two ventilation lines may branch off, and
        /// it has no final period. The paragraph rephrases the same limit as a request, so the two
        /// texts are worded differently even though they carry the same number 2.
        /// </summary>
        public static DitaText MehrAls2AbgehendeLtLeitungen()
        {
            return new DitaText(
                 "Es dürfen nicht mehr als 2 Lüftungsleitungen abgehen",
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
        <p class=""p"">{"Bitte stellen Sie sicher, dass maximal 2 Lüftungsleitungen abgehen."}</p>
    </div>
  </body>
</html>",
 "MehrAls2AbgehendeLtLeitungen"
                 );
        }
        /// <summary>
        /// Both parameters are inserted directly before "-Teilstrecke". For example, "X" and "Y"
        /// give "Eine X-Teilstrecke darf mit nur genau einer Y-Teilstrecke verbunden werden." The
        /// paragraph repeats this sentence with the same values.
        /// </summary>
        public static DitaText MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk(string MediumRuecklaufTeilstrecke, string MediumVorlaufTeilstrecke)
        {
            return new DitaText(
                 $"Eine {MediumRuecklaufTeilstrecke}-Teilstrecke darf mit nur genau einer {MediumVorlaufTeilstrecke}-Teilstrecke verbunden werden.",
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
        <p class=""p"">{$"Eine {MediumRuecklaufTeilstrecke}-Teilstrecke darf mit nur genau einer {MediumVorlaufTeilstrecke}-Teilstrecke verbunden werden."}</p>
    </div>
  </body>
</html>",
"MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk"
                 );
        }
        /// <summary>
        /// The paragraph builds its sentence with + concatenation, while the summary uses
        /// interpolation. Both give the same text, and both turn a null ProduktLink into an empty
        /// string. In that case the output reads "Mehr als ein Produkt für  gefunden." with a
        /// double space.
        /// </summary>
        public static DitaText MehrAlsEinProduktGefunden(string ProduktLink)
        {
            return new DitaText(
                 $"Mehr als ein Produkt für {ProduktLink} gefunden.",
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
        <p class=""p"">{"Mehr als ein Produkt für " + ProduktLink + " gefunden."}</p>
    </div>
  </body>
</html>",
"MehrAlsEinProduktGefunden"
                 );
        }
        /// <summary>
        /// The message is fixed. The summary and the paragraph carry the same two sentences, which
        /// state that a connection cannot be assigned to one layer and tell the user to connect
        /// only parts of the same layer.
        /// </summary>
        public static DitaText MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden()
        {
            return new DitaText(
                 "Mindestens ein Anschluss des Bauteils kann keinem Layer eindeutig zugeordnet werden. Schließen Sie nur Bauteile desselben Layers an.",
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
        <p class=""p"">{"Mindestens ein Anschluss des Bauteils kann keinem Layer eindeutig zugeordnet werden. Schließen Sie nur Bauteile desselben Layers an."}</p>
    </div>
  </body>
</html>",
"MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden"
                 );
        }
        /// <summary>
        /// The template adds a period after ursache. A cause that already ends in a period, such as
        /// "Kein Pfad.", therefore yields "Ursache: Kein Pfad.." in both the summary and the
        /// paragraph, which repeat the same sentence.
        /// </summary>
        public static DitaText MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden(string ursache)
        {
            return new DitaText(
                $"Der erforderliche nachgeschaltete Volumenstrom für eine turbulente Ringdurchströmung konnte nicht ermittelt werden. Ursache: {ursache}.",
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
        <p class=""p"">{$"Der erforderliche nachgeschaltete Volumenstrom für eine turbulente Ringdurchströmung konnte nicht ermittelt werden. Ursache: {ursache}."}</p>
    </div>
  </body>
</html>",
"MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden"
                 );
        }
        /// <summary>
        /// The template appends "%" after each value, so both are passed as bare numbers. For
        /// example, "20" and "12,5" give "Der Füllungsgrad von min. 20% wird nicht erreicht
        /// (12,5%)." The parameter füllingsgradmin holds the minimum and effektiverFüllungsGrad
        /// holds the reached value. The paragraph uses neither value and gives fixed advice about
        /// gradient and section size.
        /// </summary>
        public static DitaText MinimalerFüllungsgradUnterschritten(string füllingsgradmin, string effektiverFüllungsGrad)
        {
            return new DitaText(
                 $"Der Füllungsgrad von min. {füllingsgradmin}% wird nicht erreicht ({effektiverFüllungsGrad}%).",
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
        <p class=""p"">{$"Bei zu geringem Füllungsgrad ist die Schwämmwirkung reduziert bzw. nicht mehr gegeben. Bitte überprüfen Sie das Gefälle, Dimension der Teilstrecke."}</p>
    </div>
  </body>
</html>",
"MinimalerFüllungsgradUnterschritten"
                 );
        }
        /// <summary>
        /// The two bounds form a bracketed range, and the measured loss follows in round brackets.
        /// For example, "5 kPa", "15 kPa" and "20 kPa" give "... Auslegungssollwert von [5 kPa - 15
        /// kPa] (20 kPa)." The method does not compare the values. The paragraph lists two things
        /// to check and uses no parameter.
        /// </summary>
        public static DitaText MischerDruckverlustNichtOptimal(string optimalerDruckVerlustMin, string optimalerDruckVerlustMax, string druckverlust)
        {
            return new DitaText(
                 $"Der Druckverlust über dem Mischer liegt außerhalb des Auslegungssollwert von [{optimalerDruckVerlustMin} - {optimalerDruckVerlustMax}] ({druckverlust}).",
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
        <p class=""p"">{$@"Bitte prüfen Sie:
   <ul>
  <li>die Volumenströme und die Aufteilung des Netzes</li>
  <li>die eingestellte Produktfolge bzw. das eingestellte Produkt</li>
</ul>"}</p>
    </div>
  </body>
</html>",
 "MischerDruckverlustNichtOptimal"
                 );
        }
        /// <summary>
        /// The message is fixed. The summary reports that a mixer circuit was not recognised. The
        /// paragraph lists the four circuit types that are named as supported: diverting, admixing,
        /// bypass and injection.
        /// </summary>
        public static DitaText MischerSchaltungNichtErkannt()
        {
            return new DitaText(
                 "Mischerschaltung wurde nicht erkannt.",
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
                         $@"Unterstützte Schaltungen sind:
   <ul>
  <li>Umlenkschaltung</li>
  <li>Beimischschaltung</li>
  <li>Bypassschaltung</li>
  <li>Einspritzschaltung</li>
</ul>"}</p>
    </div>
  </body>
</html>",
"MischerSchaltungNichtErkannt"
                 );
        }
        /// <summary>
        /// The message is fixed. The paragraph explains that flow amounts between chained circuits
        /// must be either variable or constant throughout, and it lists three remedies, one of
        /// which is a hydraulic separator.
        /// </summary>
        public static DitaText MischerSchaltungsVerkettungUnzulaessig()
        {
            return new DitaText(
                 "Unzulässige Verkettung von Schaltungen erkannt.",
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
                    $@"Beim Verketten der Schaltungen müssen die Mengen zwischen den Schaltungen entweder variabel oder konstant sein.
 <ul>
  <li>Ändern Sie die Schaltung entsprechend ab.</li>
  <li>Überprüfen Sie die Anzahl der Pumpen, ggfs. ist eine Pumpe im gewählten Startbauteil enthalten.</li>
  <li>Trennen Sie die Schaltungen durch eine Hydraulische Weiche.</li>
</ul>"}</p>
    </div>
  </body>
</html>",
"MischerSchaltungsVerkettungUnzulaessig"
                 );
        }
        /// <summary>
        /// mischerTemperatur fills the first slot and vorlaufTemperatur the second, so swapping the
        /// arguments reverses the claim. For example, "60 °C" and "55 °C" give "Die festgelegte
        /// Vorlauftemperatur 60 °C des Mischers ist größer als die Temperatur 55 °C am Eingang des
        /// Mischers." The paragraph repeats this sentence.
        /// </summary>
        public static DitaText MischerVorlaufTemperaturZuGross(string mischerTemperatur, string vorlaufTemperatur)
        {
            return new DitaText(
                 $"Die festgelegte Vorlauftemperatur {mischerTemperatur} des Mischers ist größer als die Temperatur {vorlaufTemperatur} am Eingang des Mischers.",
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
                  $"Die festgelegte Vorlauftemperatur {mischerTemperatur} des Mischers ist größer als die Temperatur {vorlaufTemperatur} am Eingang des Mischers."
                  }</p>
    </div>
  </body>
</html>",
"MischerVorlaufTemperaturZuGross"
                 );
        }
        /// <summary>
        /// The pipe name is wrapped in single quotes in the summary only. The paragraph does not
        /// name the pipe. After its list of two points to check, the paragraph adds a closing
        /// sentence that sits outside the list.
        /// </summary>
        public static DitaText MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(string Rohr)
        {
            return new DitaText(
                 $"Mit dem eingestellten Dämmungsprodukt aus dem Katalog kann keine ausreichende Dämmung für das Rohr '{Rohr}' erfolgen.",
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
                  $@"Bitte überprüfen Sie:
  <ul>
  <li>die prozentuale Dämmschichtdicke</li>
  <li>das ausgewählte Dämmungsprodukt</li>
</ul>   
  Oder wechseln Sie auf die Dämmung nach Regelwerk bzw. manuell."
                  }</p>
    </div>
  </body>
</html>",
"MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen"
                 );
        }
        /// <summary>
        /// The bracketed suffix at the end of the summary does not appear in the paragraph, which
        /// otherwise carries the same sentence. Apart from that, the message is fixed.
        /// </summary>
        public static DitaText MitEtaThermVerbesserteEinregulierungsErgebnisse()
        {
            return new DitaText(
                 "Mit einem EtaTherm-Ventil werden an dieser Einbauposition verbesserte Einregulierungsergebnisse erzielt. [TELVIRO]",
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
                    "Mit einem EtaTherm-Ventil werden an dieser Einbauposition verbesserte Einregulierungsergebnisse erzielt."}</p>
    </div>
  </body>
</html>",
"MitEtaThermVerbesserteEinregulierungsErgebnisse"
                 );
        }
        /// <summary>
        /// This has the same shape as the EtaTherm message above, with the valve name Multitherm in
        /// place of EtaTherm. Here too, the bracketed suffix appears only in the summary.
        /// </summary>
        public static DitaText MitMultiThermVerbesserteEinregulierungsErgebnisse()
        {
            return new DitaText(
                 "Mit einem Multitherm-Ventil werden an dieser Einbauposition verbesserte Einregulierungsergebnisse erzielt. [TELVIRO]",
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
                    "Mit einem Multitherm-Ventil werden an dieser Einbauposition verbesserte Einregulierungsergebnisse erzielt."}</p>
    </div>
  </body>
</html>",
"MitMultiThermVerbesserteEinregulierungsErgebnisse"
                 );
        }
        /// <summary>
        /// Anzahl is a string inserted as passed, and the wording is always plural. "1" therefore
        /// gives "... wurden 1 mögliche Probleme erkannt." The paragraph repeats the same sentence.
        /// </summary>
        public static DitaText MoeglicheProblemBeiErfassungDerZeichnung(string Anzahl)
        {
            return new DitaText(
                 $"Bei der Erfassung der Zeichnung wurden {Anzahl} mögliche Probleme erkannt.",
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
        <p class=""p"">{$"Bei der Erfassung der Zeichnung wurden {Anzahl} mögliche Probleme erkannt."}</p>
    </div>
  </body>
</html>",
"MoeglicheProblemBeiErfassungDerZeichnung"
                 );
        }
        /// <summary>
        /// Both slots get a "DN " prefix from the template, so the diameters are passed as bare
        /// numbers. For example, "32" and "25" give "Nennweiten-Vergrößerung: DN 32 ist größer als
        /// DN 25 einer abgehenden Teilstrecke." The method does not compare the values. The
        /// paragraph says the message counts as a warning when a Bestandsrechnung is present.
        /// </summary>
        public static DitaText NennweitenVergroesserungAbgehend(string nennweiteZuGroß, string nennweiteAbgehend)
        {
            return new DitaText(
                 $"Nennweiten-Vergrößerung: DN {nennweiteZuGroß} ist größer als DN {nennweiteAbgehend} einer abgehenden Teilstrecke.",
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
                        "Dieser Fehler ist als Warnung zu betrachten, wenn eine Bestandsrechnung vorliegt."
                        }</p>
    </div>
  </body>
</html>",
"NennweitenVergroesserungAbgehend"
                 );
        }
        /// <summary>
        /// This mirrors the outgoing case above, with "eingehenden" in place of "abgehenden". The
        /// help paragraph is the same.
        /// </summary>
        public static DitaText NennweitenVergroesserungEingehend(string nennweiteZuGroß, string nennweiteEingehend)
        {
            return new DitaText(
                 $"Nennweiten-Vergrößerung: DN {nennweiteZuGroß} ist größer als DN {nennweiteEingehend} einer eingehenden Teilstrecke.",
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
                        "Dieser Fehler ist als Warnung zu betrachten, wenn eine Bestandsrechnung vorliegt."
                        }</p>
    </div>
  </body>
</html>",
"NennweitenVergroesserungEingehend"
                 );
        }
        /// <summary>
        /// The first value is the diameter called too small, and the second comes from the outgoing
        /// section. For example, "20" and "25" give "Nennweiten-Verkleinerung: DN 20 ist kleiner
        /// als DN 25 einer abgehenden Teilstrecke." The paragraph advises choosing pipe series that
        /// contain large enough diameters and checking fixed diameters.
        /// </summary>
        public static DitaText NennweitenVerkleinerungAbgehend(string nennweiteZuKlein, string nennweiteAbgehend)
        {
            return new DitaText(
                 $"Nennweiten-Verkleinerung: DN {nennweiteZuKlein} ist kleiner als DN {nennweiteAbgehend} einer abgehenden Teilstrecke.",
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
                        "Bitte wählen Sie in den Optionen Rohrreihen aus, welche die erforderlichen Nennweiten oder größer enthalten und überprüfen Sie das Netz auf festgelegte Nennweiten."
                        }</p>
    </div>
  </body>
</html>",
"NennweitenVerkleinerungAbgehend"
                 );
        }
        /// <summary>
        /// This mirrors the outgoing reduction case above, with "eingehenden" in place of
        /// "abgehenden". It has the same fixed advice paragraph.
        /// </summary>
        public static DitaText NennweitenVerkleinerungEingehend(string nennweiteZuKlein, string nennweiteEingehend)
        {
            return new DitaText(
                 $"Nennweiten-Verkleinerung: DN {nennweiteZuKlein} ist kleiner als DN {nennweiteEingehend} einer eingehenden Teilstrecke.",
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
                        "Bitte wählen Sie in den Optionen Rohrreihen aus, welche die erforderlichen Nennweiten oder größer enthalten und überprüfen Sie das Netz auf festgelegte Nennweiten."
                        }</p>
    </div>
  </body>
</html>",
"NennweitenVerkleinerungEingehend"
                 );
        }
        /// <summary>
        /// The message is fixed. The summary states that the ventilation section has no outgoing
        /// lines, and the paragraph asks the user to check how that section is connected.
        /// </summary>
        public static DitaText NichtAngeschlosseneLtTeilstrecke()
        {
            return new DitaText(
                 "Lüftungsteilstrecke hat keine abgehenden Leitungen.",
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
                        "Bitte überprüfen Sie die Anbindung der Lüftungsteilstrecke."
                        }</p>
    </div>
  </body>
</html>",
"NichtAngeschlosseneLtTeilstrecke"
                 );
        }
    };
}
