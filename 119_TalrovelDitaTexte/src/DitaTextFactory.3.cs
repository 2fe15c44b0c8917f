/*
 * Builds the validation-error texts for the drainage design checks, with one static factory method
 * per error, each returning a new DitaText. A DitaText has three parts: a short message sentence,
 * an HTML help page and a topic key. Every method fills the same HTML skeleton through
 * string.Format, putting one sentence into its single {0} paragraph placeholder, and builds the
 * message directly by string interpolation from the caller's already formatted string values. Each
 * topic literal repeats its method's name. No state is shared, so the methods can be called in any
 * order and any number of times.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        #region Validierung-Fehler

        /// <summary>
        /// The HTML template repeated in every method is a verbatim string used as a string.Format
        /// pattern. Its CSS braces are written as {{ }} so that Format emits single braces; a
        /// single brace added to the style would make Format throw a FormatException. This method
        /// takes no input, so both texts are fixed. The topic literal only matches the method name
        /// by hand, so renaming the method does not change it.
        /// </summary>
        public static DitaText AW_FettabscheiderNenngroesseNsFehlt()
        {
            // The meta tag declares UTF-8 so that the umlauts and ß in the German text display
            // correctly. commonltr.css is a relative link and resolves against the location where
            // the page is shown.
            return new DitaText(
                message: "Zur Auslegung des Fettabscheiders wird die Angabe der Nenngröße NS benötigt.",
                content: string.Format(@"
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
</html>", $@"Bitte tragen Sie die Nenngröße NS in den Bauteileigenschaften ein."), topic: "AW_FettabscheiderNenngroesseNsFehlt");
        }

        /// <summary>
        /// freifläche goes into both texts. For the HTML it is first interpolated into the argument
        /// string, which is passed to Format as an argument rather than as part of the pattern, so
        /// braces in the name come through literally instead of being read as placeholders. A null
        /// name interpolates as empty, giving "Die Freifläche '' mit …".
        /// </summary>
        public static DitaText AW_FreiflächenMitAbflusswirksamerLeistungValidierung(string freifläche)
        {
            return new DitaText(
                message: $"Die Freifläche '{freifläche}' mit abflusswirksamer Leistung verfügt über keinen Ablauf.",
                content: string.Format(@"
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
</html>", $@"Fügen Sie der Freifläche '{freifläche}' einen Ablauf hinzu."), topic: "AW_FreiflächenMitAbflusswirksamerLeistungValidierung");
        }

        /// <summary>
        /// The message is fixed and names a slope greater than 0°. The content sentence is a
        /// verbatim literal spanning three source lines, so the paragraph holds line breaks and
        /// leading spaces. HTML collapses these to single spaces when rendered; reflowing the
        /// literal changes only the raw markup, not the displayed text.
        /// </summary>
        public static DitaText AW_Gefaelle0UndNichtSuperTube()
        {
            return new DitaText(
                message: "Für die Auslegung der Teilstrecke ist ein Gefälle von größer 0° erforderlich.",
                content: string.Format(@"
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
</html>", $@"Bitte prüfen Sie, ob die Systemgrenzen von Geberit Silent-Pro SuperTube verlassen wurden, 
  bspw. unerlaubte horizontale Richtungsänderungen vorliegen, die Länge des Fallleitungsverzugs eingehalten oder 
  der maximale Durchfluss nach dem Geberit Regelwerk überschritten ist."), topic: "AW_Gefaelle0UndNichtSuperTube");
        }

        /// <summary>
        /// Both values are inserted as given, with no unit or number formatting added. For example,
        /// ("1000 m²", "1200 m²") gives "…maximal zulässige Fläche von 1000 m² (Ist: 1200 m²). [DIN
        /// 1986-100 | Abs. 14.2.1]". The content names only the maximum and asks for proof by
        /// simulation.
        /// </summary>
        public static DitaText AW_GesamtFlaecheZuGross(string maximalZulässigeFläche, string flächenSumme)
        {
            return new DitaText(
                message: $"Die Summe der Entwässerungsflächen übersteigt die maximal zulässige Fläche von {maximalZulässigeFläche} (Ist: {flächenSumme}). [DIN 1986-100 | Abs. 14.2.1]",
                content: string.Format(@"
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
</html>", $@"Bei Entwässerungsflächen größer {maximalZulässigeFläche} ist die Entwässerung der Flächen über eine Simulation nachzuweisen."), topic: "AW_GesamtFlaecheZuGross");
        }

        /// <summary>
        /// The template writes the "DN " prefix itself, so the caller passes the bare size: "50"
        /// yields "(vorhanden: DN 50)", while passing "DN 50" would print "DN DN 50". Message and
        /// content carry the same sentence.
        /// </summary>
        public static DitaText AW_HauptlüftungKleinerDn70(string nennweite)
        {
            return new DitaText(
                message: $"Hauptlüftungen müssen mindestens in DN 70 ausgeführt werden (vorhanden: DN {nennweite}).",
                content: string.Format(@"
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
</html>", $@"Hauptlüftungen müssen mindestens in DN 70 ausgeführt werden (vorhanden: DN {nennweite})."), topic: "AW_HauptlüftungKleinerDn70");
        }

        /// <summary>
        /// Takes no input. The message ends with the norm reference in brackets. The content
        /// explains instead when the pump rate Qp may be below the incoming Qww.
        /// </summary>
        public static DitaText AW_HebeanlageBegrenzteVerwendung()
        {
            return new DitaText(
                message: "Kleinhebeanlagen sind nur zur begrenzten Verwendung geeignet. [DIN EN 12050-3 | Abs. 1]",
                content: string.Format(@"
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
</html>", $@"Bei Fäkalienhebeanlagen zur begrenzten Verwendung nach EN 12050-3 kann Qp kleiner sein als der eingehende Qww, wenn der Hersteller das Ausmaß der Abweichung angibt."), topic: "AW_HebeanlageBegrenzteVerwendung");
        }

        /// <summary>
        /// The content repeats the fixed message and adds that a connection without a height offset
        /// is not allowed.
        /// </summary>
        public static DitaText AW_HebeanlageDruckleitungFehlerhaft()
        {
            return new DitaText(
                message: "Die Druckleitung einer Hebeanlage muss über die Rückstauebene geführt werden.",
                content: string.Format(@"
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
</html>", $@"Die Druckleitung einer Hebeanlage muss über die Rückstauebene geführt werden. Eine Anbindung ohne Höhenversatz ist nicht zulässig."), topic: "AW_HebeanlageDruckleitungFehlerhaft");
        }

        /// <summary>
        /// Takes no input. The content tells the user that connected fixtures are required before a
        /// calculation can run.
        /// </summary>
        public static DitaText AW_HebeAnlageNichtKomplettAngeschlossen()
        {
            return new DitaText(
                message: "An dem Bauteil Hebeanlage sind keine Entwässerungsgegenstände angeschlossen.",
                content: string.Format(@"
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
</html>", $@"Für eine Berechnung sind angeschlossene Entwässerungsgegenstände an einer Abwasserhebeanlage zwingend erforderlich. Bitte vervollständigen Sie das Rohrnetz."), topic: "AW_HebeAnlageNichtKomplettAngeschlossen");
        }

        /// <summary>
        /// Only the message shows the two volumes: the required volume from the pressure line
        /// first, then the product's maximum in parentheses. For example, ("30 l", "25 l") gives
        /// "…Nutzvolumen von 30 l nicht vorhanden ist. (max. Nutzvolumen = 25 l)". The content is a
        /// fixed request to check the pressure line or the chosen unit.
        /// </summary>
        public static DitaText AW_HebeanlageNutzvolumen(string volumenDruckleitung, string nutzvolumenProdukt)
        {
            return new DitaText(
                message: $"Die Hebeanlage ist nur zur begrenzten Verwendung nach DIN EN 12050-3 geeignet, da das benötigte Nutzvolumen von {volumenDruckleitung} nicht vorhanden ist. (max. Nutzvolumen = {nutzvolumenProdukt}). [DIN EN 12056-4 | Abs. 6.3]",
                content: string.Format(@"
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
</html>", $@"Bitte überprüfen Sie die Druckleitung bzw. die gewählte Hebeanlage.", volumenDruckleitung, nutzvolumenProdukt), topic: "AW_HebeanlageNutzvolumen");
        }

        /// <summary>
        /// symbolname is placed right after the article "Die" in the message only; the content is a
        /// fixed request to choose another product.
        /// </summary>
        public static DitaText AW_HebeanlageZuKlein(string symbolname)
        {
            return new DitaText(
                message: $"Die {symbolname} kann den eingehenden Volumenstrom nicht dauerhaft fördern.",
                content: string.Format(@"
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
</html>", $@"Bitte wählen Sie ein anderes Produkt mit entsprechenden Eigenschaften.", symbolname), topic: "AW_HebeanlageZuKlein");
        }

        /// <summary>
        /// Message and content share one sentence, but only the message appends the norm reference.
        /// For example, ("0,5 m/s", "0,7 m/s") yields "Die Ist-Fließgeschwindigkeit der Teilstrecke
        /// von 0,5 m/s ist kleiner als die Soll-Fließgeschwindigkeit von 0,7 m/s." in the content.
        /// </summary>
        public static DitaText AW_IstKleinerSollFliessgeschw(string istFließgeschw, string sollFließgeschw)
        {
            return new DitaText(
                message: $"Die Ist-Fließgeschwindigkeit der Teilstrecke von {istFließgeschw} ist kleiner als die Soll-Fließgeschwindigkeit von {sollFließgeschw}. [DIN 1986-100 | Abs. 14.3.2]",
                content: string.Format(@"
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
</html>", $@"Die Ist-Fließgeschwindigkeit der Teilstrecke von {istFließgeschw} ist kleiner als die Soll-Fließgeschwindigkeit von {sollFließgeschw}."), topic: "AW_IstKleinerSollFliessgeschw");
        }

        /// <summary>
        /// Same pattern as the flow-velocity text: actual then target volume flow, each inserted
        /// verbatim, and the norm reference appears only in the message.
        /// </summary>
        public static DitaText AW_IstKleinerSollVolumenstrom(string istVolumenstrom, string sollVolumenstrom)
        {
            return new DitaText(
                message: $"Der Ist-Volumenstrom der Teilstrecke von {istVolumenstrom} ist kleiner als der benötigte Soll-Volumenstrom von {sollVolumenstrom}. [DIN 1986-100 | Abs. 14.3.4]",
                content: string.Format(@"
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
</html>", $@"Der Ist-Volumenstrom der Teilstrecke von {istVolumenstrom} ist kleiner als der benötigte Soll-Volumenstrom von {sollVolumenstrom}."), topic: "AW_IstKleinerSollVolumenstrom");
        }

        /// <summary>
        /// Takes no input. Message and content are the same fixed sentence about a single sewer
        /// connection per flow path.
        /// </summary>
        public static DitaText AW_JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            return new DitaText(
                message: "Ein Fließweg darf nur genau eine Kanalanbindung enthalten.",
                content: string.Format(@"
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
</html>", $@"Ein Fließweg darf nur genau eine Kanalanbindung enthalten."), topic: "AW_JederFliesswegMussGenauEinStartbauteilEnthalten");
        }

        /// <summary>
        /// The message inserts both sizes after a "DN " prefix: first the section's size, then the
        /// size of the product chosen instead. The content is a fixed request to compare the two.
        /// </summary>
        public static DitaText AW_KeinDachablaufInTeilstreckenNennweite(string teilsteckenNennweite, string dachablaufNennweite)
        {
            return new DitaText(
                message: $"Es ist kein Dachablauf in der Teilstrecken-Nennweite DN {teilsteckenNennweite} verfügbar. Stattdessen wurde ein Produkt in DN {dachablaufNennweite} ausgelegt.",
                content: string.Format(@"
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
</html>", $@"Bitte überprüfen Sie die Nennweiten der verfügbaren Dachablauf-Produkte und die Nennweite der zugehörigen Teilstrecke.", teilsteckenNennweite, dachablaufNennweite), topic: "AW_KeinDachablaufInTeilstreckenNennweite");
        }

        /// <summary>
        /// Takes no input. The content asks the user to pick a product sequence whose lifting units
        /// suit sewage containing faeces.
        /// </summary>
        public static DitaText AW_KeineFaekalienHebeanlageInProduktfolge()
        {
            return new DitaText(
                message: "Die gewählte Produktfolge ist nicht für fäkalienhaltiges Abwasser geeignet.",
                content: string.Format(@"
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
</html>", $@"Bitte wählen Sie eine andere Produktfolge mit Hebeanlagen, die für fäkalienhaltiges Abwasser geeignet sind."), topic: "AW_KeineFaekalienHebeanlageInProduktfolge");
        }

        /// <summary>
        /// The counts arrive as strings, so the caller controls how the numbers are formatted. For
        /// example, ("2", "10") gives "Im Rohrnetz wurden 2 von 10 Sammelleitungen noch nicht
        /// editiert."
        /// </summary>
        public static DitaText AW_KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            return new DitaText(
                message: $"Im Rohrnetz wurden {uneditedTsAnzahl} von {allTsAnzahl} Sammelleitungen noch nicht editiert.",
                content: string.Format(@"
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
</html>", $@"Bitte editieren Sie die Teilstrecken der Fließwege.", uneditedTsAnzahl, allTsAnzahl), topic: "AW_KeineFestgelegteTeilstreckenLaenge");
        }

        /// <summary>
        /// Shares its content sentence with the courtyard-drain variant below; only the message and
        /// topic tell the roof-drain case apart.
        /// </summary>
        public static DitaText AW_KeineRegenspendeDachAblaeufe()
        {
            return new DitaText(
                message: "Es ist keine Regenspende zur Dimensionierung der Dachabläufe angegeben.",
                content: string.Format(@"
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
</html>", $@"Bitte geben Sie eine Regenspende in den Optionen ein."), topic: "AW_KeineRegenspendeDachAblaeufe");
        }

        /// <summary>
        /// Same content as the roof-drain text; the message names courtyard drains, and the topic
        /// keeps the two cases distinct.
        /// </summary>
        public static DitaText AW_KeineRegenspendeHofAblaeufe()
        {
            return new DitaText(
                message: "Es ist keine Regenspende zur Dimensionierung der Hofabläufe angegeben.",
                content: string.Format(@"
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
</html>", $@"Bitte geben Sie eine Regenspende in den Optionen ein."), topic: "AW_KeineRegenspendeHofAblaeufe");
        }

        /// <summary>
        /// The message joins the first two values with a slash and puts " Jahre" after the third.
        /// For example, ("3", "12", "5") gives "…bei 3/12 Regenereignissen … Wiederkehrzeit: 5
        /// Jahre." The content only asks for the missing values.
        /// </summary>
        public static DitaText AW_KeineRegenspendeRRR(string anzahlFehlend, string gesamtAnzahl, string jährlichkeit)
        {
            return new DitaText(
                message: $"Für die Regenrückhalteraumberechnung fehlt bei {anzahlFehlend}/{gesamtAnzahl} Regenereignissen die Angabe der Regenspende. Wiederkehrzeit: {jährlichkeit} Jahre.",
                content: string.Format(@"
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
</html>", $@"Bitte geben Sie die fehlenden Regenspenden in den Optionen ein.", anzahlFehlend, gesamtAnzahl, jährlichkeit), topic: "AW_KeineRegenspendeRRR");
        }

        /// <summary>
        /// festgelegteNennweiten is one preformatted string, so the caller joins the list. The
        /// message adds no "DN " prefix and ends with a period after it, as in "…festgelegt: DN
        /// 100, DN 125."
        /// </summary>
        public static DitaText AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten(string festgelegteNennweiten)
        {
            return new DitaText(
                message: $"Keine durchgehende Nennweite für Fallleitung verfügbar. Folgende Nennweiten wurden festgelegt: {festgelegteNennweiten}.",
                content: string.Format(@"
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
</html>", $@"Bitte überprüfen Sie die Rohr-Produktfolge und das Schema auf festgesetzte Nennweiten.", festgelegteNennweiten), topic: "AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten");
        }

        /// <summary>
        /// The size is inserted after "DN " in both texts; only the message carries the norm
        /// reference.
        /// </summary>
        public static DitaText AW_KeinRohrGenuegtAnlaufbedingung(string Rohrnennweite)
        {
            return new DitaText(
                message: $"Es steht kein Rohr zur Verfügung, das der Anlaufbedingung für Druckentwässerung genügt. Gilt auch für das gewählte Rohr in DN {Rohrnennweite}. [DIN 1986-100 | Abs. 14.3.5]",
                content: string.Format(@"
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
</html>", $@"Es steht kein Rohr zur Verfügung, das der Anlaufbedingung für Druckentwässerung genügt. Gilt auch für das gewählte Rohr in DN {Rohrnennweite}."), topic: "AW_KeinRohrGenuegtAnlaufbedingung");
        }

        /// <summary>
        /// Paired with the smaller-or-equal variant below. Here the content states the rule for a
        /// roof drain with a horizontal outlet: the section's size must equal the drain's size,
        /// which the message names after "DN ".
        /// </summary>
        public static DitaText AW_KeinRohrGleichDachablauf(string bauteilNennweite)
        {
            return new DitaText(
                message: $"Kein Rohr verfügbar, dessen Nennweite gleich der Nennweite DN {bauteilNennweite} des Dachablaufs ist.",
                content: string.Format(@"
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
</html>", $@"Die Nennweite der Teilstrecke an einem Dachablauf mit horizontalem Ausgang muss identisch zur Nennweite des Dachablaufs sein.", bauteilNennweite), topic: "AW_KeinRohrGleichDachablauf");
        }

        /// <summary>
        /// Takes no input. Message and content are the same fixed sentence.
        /// </summary>
        public static DitaText AW_KeinRohrInBemessungstabellenGroesse()
        {
            return new DitaText(
                message: "Kein Rohr in Bemessungstabellengröße verfügbar.",
                content: string.Format(@"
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
</html>", $@"Kein Rohr in Bemessungstabellengröße verfügbar."), topic: "AW_KeinRohrInBemessungstabellenGroesse");
        }

        /// <summary>
        /// Counterpart of the equal-size text. The content gives the vertical-outlet rule: the
        /// section's size must be smaller than or equal to the drain's size, which the message
        /// names after "DN ".
        /// </summary>
        public static DitaText AW_KeinRohrKleinerGleichDachablauf(string bauteilNennweite)
        {
            return new DitaText(
                message: $"Kein Rohr verfügbar, dessen Nennweite kleiner gleich der Nennweite DN {bauteilNennweite} des Dachablaufs ist.",
                content: string.Format(@"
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
</html>", $@"Die Nennweite der Teilstrecke an einem Dachablauf mit vertikalem Ausgang muss kleiner oder gleich der Nennweite des Dachablaufs sein.", bauteilNennweite), topic: "AW_KeinRohrKleinerGleichDachablauf");
        }

        /// <summary>
        /// Both sizes follow a "DN " prefix: first the required minimum, then the size the
        /// calculation continues with. For example, ("125", "100") yields "Kein Rohr mit Nennweite
        /// &gt;= DN 125 verfügbar. Weiter mit Rohr in DN 100." The norm reference appears only in
        /// the message.
        /// </summary>
        public static DitaText AW_KeinRohrMitNennweiteGroßGenug(string mindestNennweite, string rohrNennweite)
        {
            return new DitaText(
                message: $"Kein Rohr mit Nennweite >= DN {mindestNennweite} verfügbar. Weiter mit Rohr in DN {rohrNennweite}. [DIN 1986-100 | Abs. 14.3.2]",
                content: string.Format(@"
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
</html>", $@"Kein Rohr mit Nennweite >= DN {mindestNennweite} verfügbar. Weiter mit Rohr in DN {rohrNennweite}."), topic: "AW_KeinRohrMitNennweiteGroßGenug");
        }

        /// <summary>
        /// Takes no input. Message and content are the same sentence, saying that pressure drainage
        /// lines are considered only with a matching licence.
        /// </summary>
        public static DitaText AW_LizenzFür_DR_fehlt()
        {
            return new DitaText(
                message: "Die Druckentwässerungsleitungen werden nur bei einer entsprechenden Lizenz berücksichtigt.",
                content: string.Format(@"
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
</html>", $@"Die Druckentwässerungsleitungen werden nur bei einer entsprechenden Lizenz berücksichtigt."), topic: "AW_LizenzFür_DR_fehlt");
        }

        /// <summary>
        /// Same shape as the pressure-drainage licence text, naming vacuum drainage lines; the
        /// topic keeps the two apart.
        /// </summary>
        public static DitaText AW_LizenzFür_VAC_fehlt()
        {
            return new DitaText(
                message: "Die Vakuumentwässerungsleitungen werden nur bei einer entsprechenden Lizenz berücksichtigt.",
                content: string.Format(@"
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
</html>", $@"Die Vakuumentwässerungsleitungen werden nur bei einer entsprechenden Lizenz berücksichtigt."), topic: "AW_LizenzFür_VAC_fehlt");
        }

        /// <summary>
        /// Shares its content sentence with the merging variant below. The message carries the 45°
        /// rule for changes of direction in ventilation lines, with its norm reference.
        /// </summary>
        public static DitaText AW_Lueftungsumlenkung()
        {
            return new DitaText(
                message: "Umlenkungen von Lüftungsleitungen sind in 45° auszuführen. [DIN 1986-100 | Abs. 6.5.1]",
                content: string.Format(@"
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
</html>", $@"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes."), topic: "AW_Lueftungsumlenkung");
        }

        public static DitaText AW_LueftungszusammenFuehrungen()
        {
            // Differs from the redirection text only in the message, which covers the joining of
            // ventilation lines, and in the topic.
            return new DitaText(
                message: "Zusammenführungen von Lüftungsleitungen sind in 45° auszuführen. [DIN 1986-100 | Abs. 6.5.1]",
                content: string.Format(@"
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
</html>", $@"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes."), topic: "AW_LueftungszusammenFuehrungen");
        }
        #endregion
    }
}
