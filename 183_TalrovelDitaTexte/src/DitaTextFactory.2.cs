/*
 * Builds the user-facing messages for drainage-design checks, each as a short plain-text sentence
 * paired with a small HTML page that holds a longer hint. Every method follows the same path: it
 * fills caller-supplied strings into the short text with string.Format, pours a hint sentence into
 * one shared HTML template, and returns a new DitaText built from the text, the HTML and a key
 * string. The methods share no state and can be called in any order or concurrently. All arguments
 * arrive as already formatted strings, so any number formatting, units or rounding happen before
 * these methods are called.
 */
using Talrovel.Messages.Contracts;
using System;
using System.CodeDom;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The short text states the slope requirement, while the HTML paragraph carries a
        /// different, longer hint about checking system limits. The HTML is built before the text
        /// here, unlike in most methods, but neither string depends on the other, so the order has
        /// no effect.
        /// </summary>
        public static DitaText AW_Gefaelle0UndNichtSuperTube()
        {
            // The template goes through string.Format, so the CSS braces are written doubled ({{
            // and }}) to come out as single braces; a single brace there would make string.Format
            // throw FormatException at run time. {0} is the only placeholder in the template and
            // receives the paragraph sentence.
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", "Controleer of de systeemgrenzen van Weltavia Silent-Pro SuperTube zijn overschreden, bijv. of er ongeoorloofde horizontale richtingsveranderingen zijn, of de lengte van de standleidingvertraging in acht is genomen of dat het maximale debiet volgens de Weltavia voorschriften is overschreden.")
#endregion
            ;


            string text = "Voor het ontwerp van de doorsnede is een helling van meer dan 0° vereist.";
            // The third argument spells the method's own name, as it does in every factory method
            // of this file; keep the two in step when renaming a method or copying it to add a new
            // message.
            return new DitaText(text, dita, "AW_Gefaelle0UndNichtSuperTube");
        }

        /// <summary>
        /// Both values are placed into the text, but only the permitted maximum reaches the HTML
        /// hint. For example, ("200 m²", "250 m²") gives a text ending "certificaat van 200 m²
        /// (werkelijk: 250 m²)" followed by the bracketed norm reference, while the HTML says areas
        /// larger than 200 m² need a simulation.
        /// </summary>
        public static DitaText AW_GesamtFlaecheZuGross(string maximalZulässigeFläche, string flächenSumme)
        {
            // string.Format renders a null argument as an empty string, so a null value yields an
            // empty slot in the sentence rather than an exception.
            string text = string.Format(@"De som van de afvoeroppervlakken overschrijdt het maximaal certificaat van {0} (werkelijk: {1}). [DIN 1986-100 | Paragraaf. 14.2.1]",
                maximalZulässigeFläche, flächenSumme
            );
            // The inner template only has a {0} slot, so flächenSumme does not appear in the HTML
            // paragraph; the outer Format then places the finished sentence into the page
            // template.
            string dita =
#region DitaText
            string.Format(
@"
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
 string.Format(
@"Voor afwateringsgebieden groter dan {0}, moet de afwatering van de gebieden worden geverifieerd met behulp van een simulatie.", maximalZulässigeFläche, flächenSumme))
#endregion
            ;


            return new DitaText(text, dita, "AW_GesamtFlaecheZuGross");
        }

        /// <summary>
        /// Text and HTML paragraph carry the same sentence. The template already writes "DN " in
        /// front of the slot, so the caller passes only the number: "50" gives "(beschikbaar: DN
        /// 50)", while "DN 50" would show as "DN DN 50".
        /// </summary>
        public static DitaText AW_HauptlüftungKleinerDn70(string nennweite)
        {
            string text = string.Format(@"Hoofdventilatiesystemen moeten worden ontworpen in ten minste DN 70 (beschikbaar: DN {0}).", nennweite);
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format(
@"Hoofdventilatiesystemen moeten worden ontworpen in ten minste DN 70 (beschikbaar: DN {0}).", nennweite))
#endregion
            ;


            return new DitaText(text, dita, "AW_HauptlüftungKleinerDn70");
        }

        /// <summary>
        /// Takes no input and returns fixed strings: the text ends with a bracketed norm reference,
        /// and the HTML names the condition under which the pump rate may be lower than the inflow.
        /// </summary>
        public static DitaText AW_HebeanlageBegrenzteVerwendung()
        {
            string text =
@"Kleine hefstations zijn alleen geschikt voor beperkt gebruik. [DIN EN 12050-3 | Para. 1]";
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", "Voor rioolwateropvoerinstallaties voor beperkt gebruik volgens EN 12050-3 kan Qp kleiner zijn dan de inkomende Qww als de fabrikant de omvang van de afwijking specificeert.")
#endregion
            ;


            return new DitaText(text, dita, "AW_HebeanlageBegrenzteVerwendung");
        }

        /// <summary>
        /// The HTML paragraph repeats the text sentence word for word and adds a second sentence
        /// saying that a connection without height compensation is not permitted.
        /// </summary>
        public static DitaText AW_HebeanlageDruckleitungFehlerhaft()
        {
            string text = @"De persleiding van een pompstation moet boven het terugstroomniveau worden geleid.";
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", "De persleiding van een pompstation moet boven het terugstroomniveau worden geleid. Een aansluiting zonder hoogtecompensatie is niet toegestaan.")
#endregion
            ;


            return new DitaText(text, dita, "AW_HebeanlageDruckleitungFehlerhaft");
        }

        /// <summary>
        /// Fixed message for a lifting unit with no drainage objects attached; the HTML hint asks
        /// the user to complete the pipe network before a calculation can run.
        /// </summary>
        public static DitaText AW_HebeAnlageNichtKomplettAngeschlossen()
        {
            string text = @"Er zijn geen drainageobjecten aangesloten op de hefinrichtingcomponent.";
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", "Afvoerobjecten die verbonden zijn met een rioolhefstation zijn verplicht voor een berekening. Vul het leidingnetwerk in.")
#endregion
            ;


            return new DitaText(text, dita, "AW_HebeAnlageNichtKomplettAngeschlossen");
        }

        /// <summary>
        /// The first argument fills the required usable volume and the second the product's maximum
        /// usable volume. For example, ("12 l", "8 l") gives "het vereiste bruikbare volume van 12
        /// l niet beschikbaar is. (max. bruikbaar volume = 8 l)". The HTML hint is fixed and
        /// contains neither value.
        /// </summary>
        public static DitaText AW_HebeanlageNutzvolumen(string volumenDruckleitung, string nutzvolumenProdukt)
        {
            // Swapping the two arguments would print the product volume as the requirement,
            // because the order of arguments decides which slot each value lands in.
            string text = string.Format(
@"De hefinrichting is alleen geschikt voor beperkt gebruik volgens DIN EN 12050-3, omdat het vereiste bruikbare volume van {0} niet beschikbaar is. (max. bruikbaar volume = {1}). [DIN EN 12056-4 | Paragraaf. 6.3]",
                volumenDruckleitung, nutzvolumenProdukt
            );
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format(
@"Controleer de persleiding of de geselecteerde hefinrichting.", volumenDruckleitung, nutzvolumenProdukt))
#endregion
            ;


            return new DitaText(text, dita, "AW_HebeanlageNutzvolumen");
        }

        /// <summary>
        /// symbolname is placed right after the article "De", so the caller supplies the
        /// component's display name; for example, "pompput" gives "De pompput kan de inkomende flow
        /// niet permanent overbrengen." The HTML hint is fixed advice to choose another product.
        /// </summary>
        public static DitaText AW_HebeanlageZuKlein(string symbolname)
        {
            string text = string.Format(@"De {0} kan de inkomende flow niet permanent overbrengen.", symbolname);
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format(
@"Selecteer een ander product met de juiste eigenschappen.", symbolname))
#endregion
            ;


            return new DitaText(text, dita, "AW_HebeanlageZuKlein");
        }

        /// <summary>
        /// The actual velocity goes into {0} and the target into {1}. For example, ("0,5 m/s", "0,7
        /// m/s") compares 0,5 m/s against a target of 0,7 m/s.
        /// </summary>
        public static DitaText AW_IstKleinerSollFliessgeschw(string istFließgeschw, string sollFließgeschw)
        {
            // Only the text carries the bracketed norm reference; the HTML paragraph repeats the
            // same sentence without it.
            string text = string.Format(
@"De stroomsnelheid van de sectie van {0} is lager dan de beoogde stroomsnelheid van {1}. [DIN 1986-100 | Paragraaf. 14.3.2]",
                istFließgeschw, sollFließgeschw
            );

            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format(
@"De stroomsnelheid van de sectie van {0} is lager dan de beoogde stroomsnelheid van {1}.", istFließgeschw, sollFließgeschw))
#endregion
            ;


            return new DitaText(text, dita, "AW_IstKleinerSollFliessgeschw");
        }

        /// <summary>
        /// Same pattern as the velocity message, with volume flows: the actual value comes first
        /// and the required value second, and only the text gets the bracketed norm reference.
        /// </summary>
        public static DitaText AW_IstKleinerSollVolumenstrom(string istVolumenstrom, string sollVolumenstrom)
        {
            string text = string.Format(@"De werkelijke volumestroom van de sectie {0} is kleiner dan de vereiste doelvolumestroom van {1}. [DIN 1986-100 | Paragraaf. 14.3.4]",
                istVolumenstrom, sollVolumenstrom);

            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format(
@"De werkelijke volumestroom van de sectie {0} is kleiner dan de vereiste doelvolumestroom van {1}.", istVolumenstrom, sollVolumenstrom))
#endregion
            ;


            return new DitaText(text, dita, "AW_IstKleinerSollVolumenstrom");
        }

        /// <summary>
        /// Takes no input; the text and the HTML paragraph are the same constant sentence.
        /// </summary>
        public static DitaText AW_JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            string text = @"Een stromingstraject mag slechts precies één pijpverbinding bevatten.";
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", "Een stromingstraject mag slechts precies één pijpverbinding bevatten.")
#endregion
            ;
            return new DitaText(text, dita, "AW_JederFliesswegMussGenauEinStartbauteilEnthalten");
        }

        /// <summary>
        /// The first argument is the section's nominal size for which no roof drain exists, and the
        /// second is the size of the product used in its place. For example, ("90", "100") gives
        /// "in de nominale diameter DN 90 ... ontworpen in DN 100". The HTML hint is fixed.
        /// </summary>
        public static DitaText AW_KeinDachablaufInTeilstreckenNennweite(string teilsteckenNennweite, string dachablaufNennweite)
        {
            string text = string.Format(@"Er is geen dakdoorvoer beschikbaar in de nominale diameter DN {0}. In plaats daarvan is er een product ontworpen in DN {1}.",
                teilsteckenNennweite, dachablaufNennweite);
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format(@"Controleer de nominale breedtes van de beschikbare daktrechterproducten en de nominale diameter van de overeenkomstige doorsnede.", teilsteckenNennweite, dachablaufNennweite))
#endregion
            ;


            return new DitaText(text, dita, "AW_KeinDachablaufInTeilstreckenNennweite");
        }

        /// <summary>
        /// Fixed message for a product range with no unit suited to waste water containing faeces.
        /// </summary>
        public static DitaText AW_KeineFaekalienHebeanlageInProduktfolge()
        {
            string text = @"De geselecteerde productreeks is niet geschikt voor afvalwater dat fecaliën bevat.";
            // The paragraph goes through string.Format with a format string only; because the
            // sentence has no braces it comes back unchanged, and adding a brace to it later would
            // need doubling or it would throw.
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format("Selecteer een andere productreeks met hijseenheden die geschikt zijn voor afvalwater met fecaliën."))
#endregion
            ;
            return new DitaText(text, dita, "AW_KeineFaekalienHebeanlageInProduktfolge");
        }

        /// <summary>
        /// Both counts are passed as strings and land in the text in order. For example, ("3",
        /// "12") gives "zijn 3 van 12 verzamelleidingen nog niet bewerkt". The HTML hint is a fixed
        /// request to edit the sections.
        /// </summary>
        public static DitaText AW_KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            string text = string.Format(@"In het leidingnetwerk zijn {0} van {1} verzamelleidingen nog niet bewerkt.",
                uneditedTsAnzahl, allTsAnzahl);

            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format(
@"Bewerk de secties van de stromingstrajecten.", uneditedTsAnzahl, allTsAnzahl))
#endregion
            ;
            return new DitaText(text, dita, "AW_KeineFestgelegteTeilstreckenLaenge");
        }

        /// <summary>
        /// Roof-drain variant of the missing rainfall-intensity message. Its HTML hint is identical
        /// to the yard-drain variant below, so the two messages differ only in the text and the
        /// key.
        /// </summary>
        public static DitaText AW_KeineRegenspendeDachAblaeufe()
        {
            string text = @"Er is geen neerslagtoeslag gespecificeerd voor het dimensioneren van de dakafvoeren.";
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", "Voer een neerslaghoeveelheid in bij de opties.")
#endregion
            ;
            return new DitaText(text, dita, "AW_KeineRegenspendeDachAblaeufe");
        }

        /// <summary>
        /// Yard-drain variant; it returns the same HTML paragraph as the roof-drain method, and its
        /// text names yard drains instead of roof drains.
        /// </summary>
        public static DitaText AW_KeineRegenspendeHofAblaeufe()
        {
            string text = @"Er is geen neerslagtoeslag gespecificeerd voor het dimensioneren van de erfafvoeren.";
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", "Voer een neerslaghoeveelheid in bij de opties.")
#endregion
            ;
            return new DitaText(text, dita, "AW_KeineRegenspendeHofAblaeufe");
        }

        /// <summary>
        /// Three slots in the order missing count, total count and return period. For example,
        /// ("2", "5", "10") gives "2/5 neerslaggebeurtenissen ontbreekt de neerslagopbrengst.
        /// Opbrengstperiode: 10 jaar." The HTML hint is fixed.
        /// </summary>
        public static DitaText AW_KeineRegenspendeRRR(string anzahlFehlend, string gesamtAnzahl, string jährlichkeit)
        {
            string text = string.Format(
@"Voor de berekening van het regenwaterretentiegebied, {0}/{1} neerslaggebeurtenissen ontbreekt de neerslagopbrengst. Opbrengstperiode: {2} jaar.",
                anzahlFehlend, gesamtAnzahl, jährlichkeit
            );

            string dita =
#region DitaText
            string.Format(
@"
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
</html>", "Voer de ontbrekende neerslaggiften in bij de opties.")
#endregion
            ;
            return new DitaText(text, dita, "AW_KeineRegenspendeRRR");
        }

        /// <summary>
        /// festgelegteNennweiten is inserted whole, so any list of sizes must be joined and
        /// separated by the caller; for example, "DN 100, DN 125" ends the text as "zijn
        /// gedefinieerd: DN 100, DN 125." The HTML hint is fixed.
        /// </summary>
        public static DitaText AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten(string festgelegteNennweiten)
        {
            string text = string.Format(@"Geen continue nominale diameter beschikbaar voor afvoerpijpen. De volgende nominale diameters zijn gedefinieerd: {0}.", festgelegteNennweiten);
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format(@"Controleer de productreeks van de buizen en het diagram voor de gespecificeerde nominale diameters.", festgelegteNennweiten))
#endregion
            ;
            return new DitaText(text, dita, "AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten");
        }

        /// <summary>
        /// The pipe size fills "DN {0}" in both strings. The HTML paragraph is the text sentence
        /// without the trailing bracketed norm reference.
        /// </summary>
        public static DitaText AW_KeinRohrGenuegtAnlaufbedingung(string Rohrnennweite)
        {
            string text = string.Format(@"Er is geen leiding beschikbaar die voldoet aan de opstartvoorwaarde voor drukriolering. Geldt ook voor de geselecteerde leiding in DN {0}. [DIN 1986-100 | Paragraaf 14.3.5]", Rohrnennweite);

            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format(
@"Er is geen leiding beschikbaar die voldoet aan de opstartvoorwaarde voor drukriolering. Geldt ook voor de geselecteerde leiding in DN {0}.", Rohrnennweite))
#endregion
            ;
            return new DitaText(text, dita, "AW_KeinRohrGenuegtAnlaufbedingung");
        }

        /// <summary>
        /// The "equal size" roof-drain case; the HTML hint states the rule for horizontal outlets.
        /// Its counterpart below covers "smaller or equal" for vertical outlets, and the two
        /// methods share their structure but not their wording.
        /// </summary>
        public static DitaText AW_KeinRohrGleichDachablauf(string bauteilNennweite)
        {
            string text = string.Format(@"Er is geen pijp beschikbaar met een nominale diameter die gelijk is aan de nominale diameter DN {0} van de dakdoorvoer.", bauteilNennweite);
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format(@"De nominale diameter van het deel op een dakdoorvoer met een horizontale afvoer moet identiek zijn aan de nominale diameter van de dakdoorvoer.", bauteilNennweite))
#endregion
            ;
            return new DitaText(text, dita, "AW_KeinRohrGleichDachablauf");
        }

        /// <summary>
        /// Takes no input; the text and the HTML paragraph are the same constant sentence.
        /// </summary>
        public static DitaText AW_KeinRohrInBemessungstabellenGroesse()
        {
            string text = @"Geen leiding beschikbaar in maattabelformaat.";
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", "Geen leiding beschikbaar in maattabelformaat.")
#endregion
            ;
            return new DitaText(text, dita, "AW_KeinRohrInBemessungstabellenGroesse");
        }

        /// <summary>
        /// The text reports that no pipe with a size at or below the roof drain's DN is available;
        /// the HTML hint states the rule for vertical outlets. The caller passes the number only,
        /// since "DN " is already in the template.
        /// </summary>
        public static DitaText AW_KeinRohrKleinerGleichDachablauf(string bauteilNennweite)
        {
            string text = string.Format(@"Er is geen leiding beschikbaar waarvan de nominale diameter kleiner is dan of gelijk is aan de nominale diameter DN {0} van de dakdoorvoer.", bauteilNennweite);
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format(@"De nominale diameter van het deel op een dakdoorvoer met een verticale afvoer moet kleiner zijn dan of gelijk aan de nominale diameter van de dakdoorvoer.", bauteilNennweite))
#endregion
            ;
            return new DitaText(text, dita, "AW_KeinRohrKleinerGleichDachablauf");
        }

        /// <summary>
        /// The first argument is the minimum size sought and the second is the size used instead.
        /// For example, ("150", "125") gives "Geen pijp met nominale diameter &gt;= DN 150
        /// beschikbaar. Ga verder met pijp in DN 125." Only the text ends with the norm reference.
        /// </summary>
        public static DitaText AW_KeinRohrMitNennweiteGroßGenug(string mindestNennweite, string rohrNennweite)
        {
            string text = string.Format(
@"Geen pijp met nominale diameter >= DN {0} beschikbaar. Ga verder met pijp in DN {1}. [DIN 1986-100 | Paragraaf. 14.3.2]",
                mindestNennweite, rohrNennweite
            );
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format(
@"Geen pijp met nominale diameter >= DN {0} beschikbaar. Ga verder met pijp in DN {1}.", mindestNennweite, rohrNennweite))
#endregion
            ;
            return new DitaText(text, dita, "AW_KeinRohrMitNennweiteGroßGenug");
        }

        /// <summary>
        /// Fixed message for pressure drainage pipes that need a licence; the text and the HTML
        /// paragraph are the same sentence.
        /// </summary>
        public static DitaText AW_LizenzFür_DR_fehlt()
        {
            string text = @"Met de drukrioleringsbuizen wordt alleen rekening gehouden met een overeenkomstige licentie.";
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", "Met de drukrioleringsbuizen wordt alleen rekening gehouden met een overeenkomstige licentie.")
#endregion
            ;
            return new DitaText(text, dita, "AW_LizenzFür_DR_fehlt");
        }

        /// <summary>
        /// Vacuum-drainage counterpart of the licence message above, again with the same sentence
        /// in the text and in the HTML.
        /// </summary>
        public static DitaText AW_LizenzFür_VAC_fehlt()
        {
            string text = @"Met vacuümafvoerleidingen wordt alleen rekening gehouden als er een overeenkomstige licentie beschikbaar is.";
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", "Met vacuümafvoerleidingen wordt alleen rekening gehouden als er een overeenkomstige licentie beschikbaar is.")
#endregion
            ;
            return new DitaText(text, dita, "AW_LizenzFür_VAC_fehlt");
        }

        /// <summary>
        /// Message for ventilation pipe bends not made at 45°. Its HTML hint has the same wording
        /// as the junction message below; here it passes through a string.Format call with no
        /// arguments, which returns the sentence unchanged.
        /// </summary>
        public static DitaText AW_Lueftungsumlenkung()
        {
            string text = @"Doorbuigingen van ventilatiebuizen moeten op 45° worden ontworpen. [DIN 1986-100 | Paragraaf 6.5.1]";
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format("Controleer het ontwerp van het leidingnetwerk."))
#endregion
            ;
            return new DitaText(text, dita, "AW_Lueftungsumlenkung");
        }

        /// <summary>
        /// Same 45° rule applied to ventilation junctions; the hint sentence is passed straight
        /// into the template, giving the same paragraph as the bend message above.
        /// </summary>
        public static DitaText AW_LueftungszusammenFuehrungen()
        {
            string text = @"Aansluitingen van ventilatiekanalen moeten onder een hoek van 45° worden ontworpen. [DIN 1986-100 | Paragraaf 6.5.1]";
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", "Controleer het ontwerp van het leidingnetwerk.")
#endregion
            ;
            return new DitaText(text, dita, "AW_LueftungszusammenFuehrungen");
        }

        /// <summary>
        /// Fixed message forbidding the connection of lifting-unit ventilation to rainwater pipes.
        /// The HTML hint adds that main and secondary ventilation pipes are allowed connection
        /// points.
        /// </summary>
        public static DitaText AW_LüftungHebeanlage()
        {
            string text = @"Het is niet toegestaan om de ventilatie van hefstations aan te sluiten op regenpijpen. [DIN 1986-100 | Paragraaf 6.5.3]";
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format("De ontluchtingspijp van de hefstations mag worden aangesloten op zowel hoofd- als secundaire ontluchtingspijpen, maar niet op regenpijpen."))
#endregion
            ;
            return new DitaText(text, dita, "AW_LüftungHebeanlage");
        }

        /// <summary>
        /// Fixed message for a flow path holding more than one drainage object. The HTML hint,
        /// which points the user to the related section, goes through a string.Format call with no
        /// arguments and comes back unchanged.
        /// </summary>
        public static DitaText AW_MehrAls1EntwaesserungsObjekt()
        {
            string text = @"Een stromingstraject kan maximaal 1 drainageobject bevatten.";
            string dita =
#region DitaText
            string.Format(
@"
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
</html>", string.Format("Raadpleeg de bijbehorende sectie."))
#endregion
            ;
            return new DitaText(text, dita, "AW_MehrAls1EntwaesserungsObjekt");
        }

    }
}
