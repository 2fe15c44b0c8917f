/*
 * Builds Danish-language messages for design checks, each returned as a DitaText. Each DitaText
 * takes three strings in a fixed order: a one-line summary, a complete HTML page holding a longer
 * hint, and a key. Every method here fills the same HTML template, which links commonltr.css, sets
 * the body font inline, and puts its hint into the one paragraph of the task body. String
 * arguments are formatted into the summary, and in a few methods into the hint as well. The key is
 * a literal equal to the method's own name. No method keeps state, so calls may come in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory 
    {
        /// <summary>
        /// Returns the message for a flow path whose pressure loss exceeds the available pressure.
        /// verfügbarerDruck and fehlenderDruck are placed into the summary exactly as given, so
        /// callers pass them already formatted with their units. The hint takes no arguments and
        /// tells the user to check the pipe series and calculation options.
        /// </summary>
        public static DitaText AW_NichtGenuegendDruckInTeilstrecke(string verfügbarerDruck, string fehlenderDruck)
        {
            // The constructor arguments are, in order, the summary, the HTML and the key. The HTML
            // is a verbatim interpolated string that opens with a line break, so the page text
            // begins with a newline before the html tag. Doubled quotes yield single quotes in the
            // attributes, and the doubled braces in the CSS rule yield literal braces, because a
            // single brace would open an interpolation hole. The paragraph content comes from a
            // nested verbatim string, whose leading and trailing spaces are kept in the text.
            return new DitaText(
                $"Utilstrækkeligt tilgængeligt tryk: tryktabet i strømningsvejen overstiger det tilgængelige tryk i {verfügbarerDruck} med mindst {fehlenderDruck}.",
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
        <p class=""p"">{$@"      Der blev ikke fundet nogen nominel størrelsesfordeling, hvor tryktabet i strømningsvejen var lavt nok.      Tjek venligst den indstillede rørserie og beregningsmulighederne.    "}</p>
    </div>
  </body>
</html>",
                @$"AW_NichtGenuegendDruckInTeilstrecke");
        }

        /// <summary>
        /// Reports that backed-up water comes out on an area that cannot be flooded without damage.
        /// flächenBezeichnung appears, quoted, only in the summary. The hint is fixed and asks for
        /// a backflow valve or a lifting unit. The key is a literal, so renaming the method leaves
        /// the key unchanged.
        /// </summary>
        public static DitaText AW_NichtSchadloseUeberflutung(string flächenBezeichnung)
        {
            // Nothing is checked before formatting. A null flächenBezeichnung is interpolated as
            // an empty string, so the summary then ends with an empty pair of quotes.
            return new DitaText(
                $"I tilfælde af tilbagestuvning dukker vandet op på det område, der ikke kan oversvømmes uden at forårsage skade '{flächenBezeichnung}'.",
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
        <p class=""p"">{$@" Hvis vandet stuver op, løber det ud på et område, der ikke kan oversvømmes uden at forårsage skade.   Beskyt dette område mod tilbageløb med en tilbageløbsventil eller en spildevandsløfteenhed."}</p>
    </div>
  </body>
</html>",
                @$"AW_NichtSchadloseUeberflutung");
        }

        /// <summary>
        /// Reports a pressure relief point that is not placed in an area that can flood without
        /// damage. It takes no arguments, so every call yields equal text. The bracketed standard
        /// and section reference sits only in the summary, not in the hint.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar()
        {
            return new DitaText(
                $"Trykaflastningspunktet var ikke planlagt i et område, der kan oversvømmes uden skader. [DIN 1986-100 | Afsnit 14.9.2]",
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
        <p class=""p"">{$@"Flyt venligst trykaflastningspunktet til et område, der kan oversvømmes uden skader, eller juster områdets egenskaber."}</p>
    </div>
  </body>
</html>",
                @$"AW_NichtSchadlosUeberflutbar");
        }

        /// <summary>
        /// Success counterpart of AW_NichtSchadlosUeberflutbar. Summary and hint carry the same
        /// sentence, so the HTML page repeats the summary rather than adding detail.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar_Success()
        {
            return new DitaText(
                $"Alle udvidelsespunkter er placeret i områder, der kan oversvømmes uden at tage skade.",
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
        <p class=""p"">{$@"Alle udvidelsespunkter er placeret i områder, der kan oversvømmes uden at tage skade."}</p>
    </div>
  </body>
</html>",
                @$"AW_NichtSchadlosUeberflutbar_Success");
        }

        /// <summary>
        /// Names the emergency outlet in both the summary and the hint, so notauslauf is formatted
        /// twice. For notauslauf "N1", both strings contain 'N1' in single quotes.
        /// </summary>
        public static DitaText AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung(string notauslauf)
        {
            // The nested hint string is itself interpolated, so {notauslauf} inside it is resolved
            // first. The outer template then inserts the finished sentence into the paragraph.
            return new DitaText(
                $"Nødudløbet '{notauslauf}' er ikke placeret over en overflade, der kan oversvømmes uden at forårsage skade.",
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
        <p class=""p"">{$@"Placer nødudgangen '{notauslauf}' over en overflade, der kan oversvømmes uden skader."}</p>
    </div>
  </body>
</html>",
                @$"AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung");
        }


        /// <summary>
        /// Reports more than one rainwater retention chamber on a single flow path. The summary
        /// speaks of a back-to-back connection of such components, and the hint states the
        /// one-chamber-per-path rule and asks for the drawing to be changed.
        /// </summary>
        public static DitaText AW_Nur1RegenrueckhalteraumProFliessweg()
        {
            return new DitaText(
                $"Ryg mod ryg-forbindelse af komponenter til regnvandsopsamling understøttes ikke.",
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
        <p class=""p"">{$@"Der må kun være ét regnvandskammer pr. strømningsvej. Tilpas venligst tegningen i overensstemmelse hermed."}</p>
    </div>
  </body>
</html>",
                @$"AW_Nur1RegenrueckhalteraumProFliessweg");
        }

        /// <summary>
        /// Reports a component that may only be installed outside the building. bauteilName appears
        /// quoted in the summary only. The hint is a fixed sentence forbidding an open manhole
        /// inside the building.
        /// </summary>
        public static DitaText AW_OffenerSchachtInnerhalbGebäude(string bauteilName)
        {
            return new DitaText(
                $"'{bauteilName}' må kun installeres uden for bygningen. [DIN 1986-100 | Afsnit 5.4.2]",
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
        <p class=""p"">{$@"Der må ikke være noget åbent mandehul inde i bygningen."}</p>
    </div>
  </body>
</html>",
                @$"AW_OffenerSchachtInnerhalbGebäude");
        }

        /// <summary>
        /// Reports an exceeded roof drain capacity. qIst goes into the sentence and qSoll follows
        /// in parentheses after "Qsoll =". For example, "12 l/s" and "10 l/s" yield a summary
        /// ending "på 12 l/s er overskredet (Qsoll = 10 l/s).". Both values appear only in the
        /// summary.
        /// </summary>
        public static DitaText AW_Produktdaten_MaximalQueberschritten(string qIst, string qSoll)
        {
            return new DitaText(
                $"Den maksimale afløbskapacitet for tagafløbet på {qIst} er overskredet (Qsoll = {qSoll}).",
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
        <p class=""p"">{$@"Juster tagarealet, der skal afvandes, eller vælg et andet produkt."}</p>
    </div>
  </body>
</html>",
                @$"AW_Produktdaten_MaximalQueberschritten");
        }

        /// <summary>
        /// Reports that a product property is not available for the designed product.
        /// produkteigenschaft is quoted in the summary only, and the hint suggests changing the
        /// product sequence or the properties.
        /// </summary>
        public static DitaText AW_ProdukteigenschaftNichtVorhanden(string produkteigenschaft)
        {
            return new DitaText(
                $" Egenskaben '{produkteigenschaft}' er ikke tilgængelig for det designede produkt.",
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
        <p class=""p"">{$@"Juster produktsekvensen, eller ændr egenskaberne."}</p>
    </div>
  </body>
</html>",
                @$"AW_ProdukteigenschaftNichtVorhanden");
        }

        /// <summary>
        /// Reports a pump station without a useful volume, with a standard reference in the
        /// summary. The hint defines that volume as the pumpable volume between the switch-on level
        /// and the switch-off level.
        /// </summary>
        public static DitaText AW_PumpStationNutzvolumen()
        {
            return new DitaText(
                $"Det nyttige volumen er ikke specificeret i pumpestationen. [DIN EN 12056-4 | Afsnit 3.1.8]",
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
        <p class=""p"">{$@"Det nyttige volumen er det pumpbare volumen mellem tilkoblingsniveauet og frakoblingsniveauet."}</p>
    </div>
  </body>
</html>",
                @$"AW_PumpStationNutzvolumen");
        }

        /// <summary>
        /// Reports a value missing on the rainwater storage component. The hint asks the user to
        /// enter it in the component properties. It takes no arguments, so the text does not say
        /// which component is meant.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumDrosselabflussFehlt()
        {
            return new DitaText(
                $"Gashåndtaget mangler i komponenten til opbevaring af regnvand.",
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
        <p class=""p"">{$@"Indtast venligst gasudledningen i komponentegenskaberne for komponenten til regnvandsretentionskammeret."}</p>
    </div>
  </body>
</html>",
                @$"AW_RegenrueckhalteraumDrosselabflussFehlt");
        }

        /// <summary>
        /// Reports that the volume is missing on the rainwater chamber component. It mirrors
        /// AW_RegenrueckhalteraumDrosselabflussFehlt, and both hints point the user to the
        /// component properties.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumVolumenFehlt()
        {
            return new DitaText(
                $"Det tilknyttede volumen mangler i komponenten til regnvandskammeret.",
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
        <p class=""p"">{$@"Indtast venligst volumen i komponentegenskaberne for regnvandskammerkomponenten."}</p>
    </div>
  </body>
</html>",
                @$"AW_RegenrueckhalteraumVolumenFehlt");
        }

        /// <summary>
        /// regenrückhalteraum is formatted as the existing retention volume and benötigtesVolumen
        /// as the required one, both in the summary only. No comparison happens here: the caller
        /// decides that the first is too small, and the hint only asks for more volume.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumZuKlein(string regenrückhalteraum, string benötigtesVolumen)
        {
            return new DitaText(
                $"Volumenet til tilbageholdelse af regnvand er {regenrückhalteraum} mindre end det krævede volumen på {benötigtesVolumen}.",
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
        <p class=""p"">{$@"Forøg den tilgængelige volumen i komponentegenskaberne for regnvandskammerkomponenten."}</p>
    </div>
  </body>
</html>",
                @$"AW_RegenrueckhalteraumZuKlein");
        }

        /// <summary>
        /// Reports that the emergency drainage rainfall value is not larger than the normal one.
        /// The text is fixed; the comparison itself is made by the caller, and the hint points to
        /// the settings.
        /// </summary>
        public static DitaText AW_RegenspendeNotentwässerungZuKlein()
        {
            return new DitaText(
                $"Regnmængden for nødafvanding skal være større end den normale regnmængde.",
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
        <p class=""p"">{$@"Ret venligst regnvandsdonationen i indstillingerne."}</p>
    </div>
  </body>
</html>",
                @$"AW_RegenspendeNotentwässerungZuKlein");
        }

        /// <summary>
        /// Reports that rainfall values in the settings and in the project data disagree. The hint
        /// explains that the stored value does not match the values for the project's geographic
        /// coordinates.
        /// </summary>
        public static DitaText AW_RegenspendenUngueltig()
        {
            return new DitaText(
                $"Nedbørsdonationerne i indstillingerne og i projektdataene stemmer ikke overens.",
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
        <p class=""p"">{$@"Nedbørsdonationen, der er gemt i indstillingerne, stemmer ikke overens med nedbørsdonationerne for de geokoordinater, der er angivet for projektdataene."}</p>
    </div>
  </body>
</html>",
                @$"AW_RegenspendenUngueltig");
        }

        /// <summary>
        /// Summary and hint are the same sentence: the named component may have only one incoming
        /// section. The caller is responsible for counting the sections.
        /// </summary>
        public static DitaText AW_RegenspendeNur1Eingang()
        {
            return new DitaText(
                $"Komponenten 'Ændring af regndispenser' må kun have én indgående sektion.",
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
        <p class=""p"">{$@"Komponenten 'Ændring af regndispenser' må kun have én indgående sektion."}</p>
    </div>
  </body>
</html>",
                @$"AW_RegenspendeNur1Eingang");
        }

        /// <summary>
        /// Success counterpart of AW_NichtSchadloseUeberflutung, with the same shape.
        /// flächenBezeichnung is quoted in the summary only, and the hint is a fixed sentence.
        /// </summary>
        public static DitaText AW_Rueckstau_Success(string flächenBezeichnung)
        {
            return new DitaText(
                $"I tilfælde af tilbagestuvning kommer vandet ud på det område, der kan oversvømmes uden skader '{flächenBezeichnung}'.",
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
        <p class=""p"">{$@" Hvis vandet stuver op, kommer det ud på det område, der kan oversvømmes uden at forårsage skade."}</p>
    </div>
  </body>
</html>",
                @$"AW_Rueckstau_Success");
        }

        /// <summary>
        /// Minimum nominal diameter rule for an underground pipe, with a standard reference in the
        /// summary. The hint is shared word for word with AW_SW_GrundleitungMindestensDN80; only
        /// the summary and the key differ.
        /// </summary>
        public static DitaText AW_RW_GrundleitungMindestensDN100()
        {
            return new DitaText(
                $"Et underjordisk rør skal have en nominel diameter på mindst DN 100. [DIN 1986-100 | Afsnit 14.2.7.3]",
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
        <p class=""p"">{$@"I indstillingerne skal du vælge rørserier, der indeholder de krævede nominelle bredder (eller større)."}</p>
    </div>
  </body>
</html>",
                @$"AW_RW_GrundleitungMindestensDN100");
        }

        /// <summary>
        /// Reports that the application limits for a collective connection line are exceeded. The
        /// hint says the line then counts as a collecting pipe that must be vented and sized by the
        /// cited section. The method takes no arguments.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten()
        {
            return new DitaText(
                $"Anvendelsesgrænserne for kollektive forbindelseslinjer er overskredet; dette er en kollektiv linje. [DIN1986-100 | Afsnit 14.1.3.3]",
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
        <p class=""p"">{$@"Hvis en af anvendelsesgrænserne ikke kan overholdes, er der tale om et samlerør, som skal udluftes og dimensioneres i henhold til DIN1986-100, afsnit 14.1.5."}</p>
    </div>
  </body>
</html>",
                @$"AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten");
        }

        /// <summary>
        /// Reports deflections in a collective main vent above 45 degrees, with a standard
        /// reference in the summary. The hint only asks the user to check the section properties.
        /// </summary>
        public static DitaText AW_SammelhauptlüftungUmlenkung()
        {
            return new DitaText(
                $"Kollektive hovedventilationssystemer skal designes med udbøjninger på mindre end eller lig med 45°. [DIN 1986-100 | afsnit 6.5.2]",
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
        <p class=""p"">{$@"Tjek venligst sektionens egenskaber."}</p>
    </div>
  </body>
</html>",
                @$"AW_SammelhauptlüftungUmlenkung");
        }

        /// <summary>
        /// größteHauptlüftung is inserted right after "DN ", so callers pass a bare number: "100"
        /// yields "DN 100". mindestDurchmesser follows "større end eller lig med" and should carry
        /// its unit. Both appear only in the summary.
        /// </summary>
        public static DitaText AW_SammelHauptZuKlein(string größteHauptlüftung, string mindestDurchmesser)
        {
            return new DitaText(
                $"Kollektiv hovedventilation for lille: der er ikke noget rør med en nominel diameter større end DN {größteHauptlüftung} og en indvendig diameter større end eller lig med {mindestDurchmesser} er tilgængelig. [DIN 1986-100 | Afsnit 14.1.6.2]",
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
        <p class=""p"">{$@"Kontroller, hvilke rør der er til rådighed for sektionen."}</p>
    </div>
  </body>
</html>",
                @$"AW_SammelHauptZuKlein");
        }

        /// <summary>
        /// Takes, in order, the existing height (stauhöheVorhanden), the open area (freifläche) and
        /// the allowed maximum (maxZulStauhöhe). All three are strings, so the compiler cannot
        /// catch swapped arguments, and swapping the first and third yields a misleading sentence.
        /// freifläche is quoted; the hint is fixed.
        /// </summary>
        public static DitaText AW_StauhoehenAufFreiflaechenValidierung(string stauhöheVorhanden, string freifläche, string maxZulStauhöhe)
        {
            return new DitaText(
                $"Reservoirets højde fra {stauhöheVorhanden} det åbne rum '{freifläche}' overskrider den maksimalt tilladte akkumuleringshøjde på {maxZulStauhöhe}.",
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
        <p class=""p"">{$@" Reducer det område, der skal drænes."}</p>
    </div>
  </body>
</html>",
                @$"AW_StauhoehenAufFreiflaechenValidierung");
        }

        /// <summary>
        /// Same argument order and shape as AW_StauhoehenAufFreiflaechenValidierung, but for a roof
        /// area named by dachfläche. The hint also offers changing the selected product.
        /// </summary>
        public static DitaText AW_StauhoehenValidierung(string stauhöheVorhanden, string dachfläche, string maxZulStauhöhe)
        {
            return new DitaText(
                $"Akkumuleringshøjden fra {stauhöheVorhanden} tagoverfladen '{dachfläche}' overskrider den maksimalt tilladte akkumuleringshøjde på {maxZulStauhöhe}.",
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
        <p class=""p"">{$@" Reducer det område, der skal drænes, eller skift det valgte produkt."}</p>
    </div>
  </body>
</html>",
                @$"AW_StauhoehenValidierung");
        }

        /// <summary>
        /// DN 80 counterpart of AW_RW_GrundleitungMindestensDN100, citing a different section. It
        /// shares the same pipe-series hint.
        /// </summary>
        public static DitaText AW_SW_GrundleitungMindestensDN80()
        {
            return new DitaText(
                $"Et underjordisk rør skal have en nominel diameter på mindst DN 80. [DIN 1986-100 | Afsnit 14.1.5.3]",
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
        <p class=""p"">{$@"I indstillingerne skal du vælge rørserier, der indeholder de krævede nominelle bredder (eller større)."}</p>
    </div>
  </body>
</html>",
                @$"AW_SW_GrundleitungMindestensDN80");
        }

        /// <summary>
        /// Reports that section types could not be determined from the drawing. The text is fixed;
        /// the hint asks the user to check the affected sections without naming them.
        /// </summary>
        public static DitaText AW_TeilstreckentypNichtBestimmbar()
        {
            return new DitaText(
                $"Sektionstype(r) kunne ikke bestemmes.",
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
        <p class=""p"">{$@"Sektionstypen kunne ikke bestemmes ud fra tegningen. Kontroller venligst de pågældende sektioner."}</p>
    </div>
  </body>
</html>",
                @$"AW_TeilstreckentypNichtBestimmbar");
        }

        /// <summary>
        /// Summary and hint carry the same sentence, so each of the four arguments is formatted
        /// twice. For example, winkel "80", teilstrecke1 "3", teilstrecke2 "4" and minWinkel "90"
        /// yield "Vinklen 80 grader mellem segmentet 3 og sektionen 4 skal være større end 90
        /// grader." in both strings.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelGroesser90Grad(string winkel, string teilstrecke1, string teilstrecke2, string minWinkel)
        {
            // The nested hint repeats the outer interpolation holes, so any change to the wording
            // has to be made in both strings to keep them equal.
            return new DitaText(
                $"Vinklen {winkel} grader mellem segmentet {teilstrecke1} og sektionen {teilstrecke2} skal være større end {minWinkel} grader.",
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
        <p class=""p"">{$@"Vinklen {winkel} grader mellem segmentet {teilstrecke1} og sektionen {teilstrecke2} skal være større end {minWinkel} grader."}</p>
    </div>
  </body>
</html>",
                @$"AW_TeilstreckenWinkelGroesser90Grad");
        }

        /// <summary>
        /// Mirror of AW_TeilstreckenWinkelGroesser90Grad with maxWinkel as its fourth argument. Its
        /// sentence requires the angle to be less than or equal to the limit, and it is likewise
        /// repeated in summary and hint.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelKleiner90Grad(string winkel, string teilstrecke1, string teilstrecke2, string maxWinkel)
        {
            return new DitaText(
                $"Vinklen {winkel} grader mellem segmentet {teilstrecke1} og sektionen {teilstrecke2} skal være mindre end eller lig med {maxWinkel} grader.",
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
        <p class=""p"">{$@"Vinklen {winkel} grader mellem segmentet {teilstrecke1} og sektionen {teilstrecke2} skal være mindre end eller lig med {maxWinkel} grader."}</p>
    </div>
  </body>
</html>",
                @$"AW_TeilstreckenWinkelKleiner90Grad");
        }

        /// <summary>
        /// teilstreckeNr appears at the end of both strings inside "(TS-nr: ...)". A null value
        /// therefore yields "(TS-nr: )". The summary says "venligst" where the hint does not; the
        /// sentences are otherwise the same.
        /// </summary>
        public static DitaText AW_TsOhneGefaelle(string teilstreckeNr)
        {
            return new DitaText(
                $"Der kunne ikke bestemmes nogen gradient i sektionen. Kontroller venligst gradienten og TS-typen (TS-nr: {teilstreckeNr}).",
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
        <p class=""p"">{$@"Der kunne ikke bestemmes nogen gradient i sektionen. Kontroller gradienten og TS-typen (TS-nr: {teilstreckeNr})."}</p>
    </div>
  </body>
</html>",
                @$"AW_TsOhneGefaelle");
        }

        /// <summary>
        /// Reports an indoor-outdoor transition outside a horizontal pipe, with a standard
        /// reference in the summary. The hint only asks the user to check their entries, and the
        /// method takes no arguments.
        /// </summary>
        public static DitaText AW_UebergangInnenAussenInFallleitung()
        {
            return new DitaText(
                $"Overgangen mellem indendørs og udendørs må kun finde sted i vandrette rør. [DIN 1986-100 | stk. 1]",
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
        <p class=""p"">{$@"Kontroller venligst de indtastninger, du har foretaget."}</p>
    </div>
  </body>
</html>",
                @$"AW_UebergangInnenAussenInFallleitung");
        }
    }
}
