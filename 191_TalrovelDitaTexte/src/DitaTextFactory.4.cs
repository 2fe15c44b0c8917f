/*
 * Builds ready-made validation messages for drainage and vacuum piping checks. Each public static
 * method returns a new DitaText from three strings: a one-line plain-text message, a complete HTML
 * page whose single paragraph carries the advice, and a key string equal to the method's name.
 * Caller-supplied strings are interpolated exactly as given, so the caller is responsible for
 * numbers, units and type names. The class holds no fields and no shared state, and the methods do
 * not call each other, so each call is independent and can happen in any order. The texts are in
 * Norwegian.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a backwater level above a limit. Both arguments appear only in the short
        /// message; the HTML paragraph is fixed advice. For example, ("82 mm", "70 mm") yields a
        /// short message that names 82 mm first and 70 mm second.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhoehe_70mm(string aufstauhöhe, string maxhöhe)
        {
            // The arguments are, in order, the short text, the HTML page and the key. The page is
            // a verbatim interpolated string, so its quotes are doubled and the CSS braces are
            // written as {{ }} to produce single braces. It starts with a line break because the
            // literal opens right after $@".
            return new DitaText( // [DIN 1986-100 | Paragraf 14.2.5]
                $"Tilbakeslagsnivået {aufstauhöhe} overstiger {maxhöhe}. [DIN 1986-100 | Paragraf 14.2.5]",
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
        <p class=""p"">{$"Oppstuvingshøyden overstiger 70 mm, vennligst sjekk inndataene for området som skal dreneres og takets statikk."}</p>
    </div>
  </body>
</html>",
        "AW_UeberschreitungAufstauhoehe_70mm");

        }
        /// <summary>
        /// Takes the same two strings as the 70 mm variant and places them the same way. Its short
        /// message wording and its advice paragraph differ from that variant.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(string aufstauhöhe, string maxhöhe)
        {
            // The advice is inserted through an interpolation hole that holds a nested $"" string
            // with no holes of its own, so the paragraph text comes out unchanged.
            return new DitaText(
                $"Tilbakeslagsnivået {aufstauhöhe} overskrider den normative spesifikasjonen på {maxhöhe}. [DIN 1986-100 | Paragraf 14.2.5]",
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
        <p class=""p"">{$"Kontroller inngangen til området som skal dreneres."}</p>
    </div>
  </body>
</html>",
         "AW_UeberschreitungAufstauhöheDruckentwässerung_55mm");

        }
        /// <summary>
        /// Produces the same short text and HTML as the 55 mm and 45 mm methods. Only the third
        /// argument, the key, tells these three results apart.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_35mmKleinerDN125(string aufstauhöhe, string maxhöhe)
        {
            return new DitaText(
                 $"Tilbakeslagsnivået {aufstauhöhe} overskrider den normative spesifikasjonen på {maxhöhe}. [DIN 1986-100 | Paragraf 14.2.5]",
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
        <p class=""p"">{$"Kontroller inngangen til området som skal dreneres."}</p>
    </div>
  </body>
</html>",
         "AW_UeberschreitungAufstauhöhe_35mmKleinerDN125");

        }
        /// <summary>
        /// Same texts as the 35 mm and 55 mm variants; only the key differs. The key string is a
        /// literal, so renaming the method leaves the key unchanged.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125(string aufstauhöhe, string maxhöhe)
        {
            return new DitaText(
                $"Tilbakeslagsnivået {aufstauhöhe} overskrider den normative spesifikasjonen på {maxhöhe}. [DIN 1986-100 | Paragraf 14.2.5]",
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
        <p class=""p"">{$"Kontroller inngangen til området som skal dreneres."}</p>
    </div>
  </body>
</html>",
                        "AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125");
        }
        /// <summary>
        /// The dimension string follows the literal "DN " in the short message, so callers pass
        /// only the number. For example, "125" produces "(DN 125)".
        /// </summary>
        public static DitaText AW_UmgehungsleitungGroesserDN100(string dimension)
        {
            return new DitaText( 
                $"DN 100 overskrides i bypass-røret (DN {dimension}). [DIN 1986-100 | avsnitt 14.1.6.3]",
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
        <p class=""p"">{$"Omløpsrøret må ha samme nominelle diameter som nedløpsrøret, men ikke større enn DN 100."}</p>
    </div>
  </body>
</html>",
         "AW_UmgehungsleitungGroesserDN100");

        }
        /// <summary>
        /// Takes no parameters. The short message and the HTML paragraph hold the same sentence, so
        /// a wording change must be made in both places.
        /// </summary>
        public static DitaText AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach()
        {
            return new DitaText( 
                $"En uventilert fordeler krever et DN70 ventilasjonsrør over taket.",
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
        <p class=""p"">{$"En uventilert fordeler krever et DN70 ventilasjonsrør over taket."}</p>
    </div>
  </body>
</html>",
         "AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach");

        }
        /// <summary>
        /// The section type is wrapped in double quotes in both texts. In the short message they
        /// are written as \" in a regular string. In the HTML the nested regular string inside the
        /// verbatim page keeps the \" escape rather than doubled quotes, because the hole contains
        /// ordinary C# code.
        /// </summary>
        public static DitaText AW_UnerlaubteLueftungImDurchgang(string lueftungsTeilstreckenTyp)
        {
            return new DitaText( 
                $"Ved sammenslåing av \"{lueftungsTeilstreckenTyp}\" med spillvann må ventilasjonen kobles til via avgreningen.",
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
        <p class=""p"">{$"Ved sammenslåing av \"{lueftungsTeilstreckenTyp}\" med spillvann må ventilasjonen kobles til via avgreningen."}</p>
    </div>
  </body>
</html>",
         "AW_UnerlaubteLueftungImDurchgang");

        }
        /// <summary>
        /// A fixed message with no parameters. The short text names the detected loop and the HTML
        /// paragraph asks the user to check the pipe routing.
        /// </summary>
        public static DitaText AW_UnerlaubteSchleife()
        {
            return new DitaText( 
                $"Kortslutning/sløyfe oppdaget.",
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
        <p class=""p"">{$"Vennligst sjekk rørføringen."}</p>
    </div>
  </body>
</html>",
         "AW_UnerlaubteSchleife");

        }
        /// <summary>
        /// The area name is quoted in the short message only; the HTML advice is generic. A null
        /// name interpolates as an empty string, which leaves empty quotes in the message.
        /// </summary>
        public static DitaText AW_UngueltigeDachflaechenReferenz(string flächenBezeichnung)
        {
            return new DitaText( 
                $"Området \"{flächenBezeichnung}\" som er spesifisert i prosessen, er ikke definert.",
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
        <p class=""p"">{$"Sørg for at et tak eller et åpent område er definert med dette navnet."}</p>
    </div>
  </body>
</html>",
         "AW_UngueltigeDachflaechenReferenz");

        }
        /// <summary>
        /// A fixed message for a flow path that contains the same section twice. The HTML adds that
        /// the duplicate probably comes from a connection that is not allowed.
        /// </summary>
        public static DitaText AW_UngueltigerFliesswegDoppelteTeilstrecke()
        {
            return new DitaText( 
                $"Ugyldig strømningsbane: duplisert seksjon funnet.",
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
        <p class=""p"">{$"Vennligst sjekk strømningsbanen som er funnet. Den angitte seksjonen finnes to ganger i flytbanen. Det er sannsynligvis en uautorisert kobling av seksjoner."}</p>
    </div>
  </body>
</html>",
         "AW_UngueltigerFliesswegDoppelteTeilstrecke");

        }
        /// <summary>
        /// Both arguments are inserted inside single quotes in the short message. For example,
        /// ("Fall", "AW") yields 'Fall' and 'AW' in that order. The HTML paragraph does not use
        /// them.
        /// </summary>
        public static DitaText AW_UngültigerTeilstreckentyp(string teilstreckenTyp, string medium)
        {
            return new DitaText( 
                $"Den bestemte seksjonstypen '{teilstreckenTyp}' er ikke tilgjengelig for mediet '{medium}'.",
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
        <p class=""p"">{$"Seksjonstypen kunne ikke bestemmes ut fra tegningen. Vennligst sjekk de aktuelle seksjonene."}</p>
    </div>
  </body>
</html>",
         "AW_UngültigerTeilstreckentyp");

        }
        /// <summary>
        /// A fixed message stating that a section may carry only one rain event. The HTML suggests
        /// splitting the network.
        /// </summary>
        public static DitaText AW_UnterschiedlicheRegenereignisse()
        {
            return new DitaText( 
                $"Bare én regnhendelse kan tilordnes en seksjon.",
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
        <p class=""p"">{$"Separer nettverket ved hjelp av trykkavlastningspunkter eller ekstra tilkoblingskomponenter."}</p>
    </div>
  </body>
</html>",
         "AW_UnterschiedlicheRegenereignisse");

        }
        /// <summary>
        /// The section type is quoted in the short message. The rule itself, which types may follow
        /// a downpipe in pressure drainage, is fixed text; only the offending type varies.
        /// </summary>
        public static DitaText AW_UnzulaessigerTeilstreckenTypNachFall(string teilstreckenTyp)
        {
            return new DitaText( 
                $"Ikke tillatt seksjonstype '{teilstreckenTyp}': Ved trykkavløp kan et fallrør bare etterfølges av et ytterligere fallrør eller en forsinkelse.",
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
        <p class=""p"">{$"Sørg for at seksjonstypen er tillatt på det aktuelle punktet i nettverket."}</p>
    </div>
  </body>
</html>",
         "AW_UnzulaessigerTeilstreckenTypNachFall");

        }
        /// <summary>
        /// The first of three parameterless vacuum flow-path messages. Each reports a component
        /// missing from the path. In this one the short text and the HTML use slightly different
        /// wording for the same statement.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneFußstück()
        {
            return new DitaText( 
                $"Det finnes ingen bunnseksjon i strømningsbanen. [ACO]",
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
        <p class=""p"">{$"Det er ingen bunnseksjon i strømningsbanen."}</p>
    </div>
  </body>
</html>",
         "AW_VAC_FließwegOhneFußstück");

        }
        /// <summary>
        /// Reports a flow path without a vacuum pump. The HTML sentence uses a different word for
        /// flow path than the short message, so the two texts are kept separately.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhnePumpe()
        {
            return new DitaText( 
                $"Det er ingen vakuumpumpe i strømningsbanen.",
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
        <p class=""p"">{$"Det er ingen vakuumpumpe i strømningsveien."}</p>
    </div>
  </body>
</html>",
         "AW_VAC_FließwegOhnePumpe");

        }
        /// <summary>
        /// Reports a flow path without a collection tank. It follows the same pattern as the
        /// missing-pump message, with separate wording in the short and HTML texts.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneSammelTank()
        {
            return new DitaText( 
                $"Det er ingen kondensatoppsamlingstank i strømningsbanen.",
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
        <p class=""p"">{$"Det er ingen oppsamlingstank for kondensat i strømningsveien."}</p>
    </div>
  </body>
</html>",
         "AW_VAC_FließwegOhneSammelTank");

        }
        /// <summary>
        /// The two bounds are inserted in order as the lower and upper limit of the collective
        /// connection pipe length. For example, ("2 m", "10 m") reads "between 2 m and 10 m". The
        /// advice does not repeat them.
        /// </summary>
        public static DitaText AW_VAC_LaengenSammelanschluss(string minLängeSammelanschluss, string maxLängeSammelanschluss)
        {
            return new DitaText(
                $"Lengden på det kollektive tilkoblingsrøret må være mellom {minLängeSammelanschluss} og {maxLängeSammelanschluss}. [ACO]",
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
        <p class=""p"">{$"Kontroller plasseringen av oppsamlingstanken eller stigeledningen."}</p>
    </div>
  </body>
</html>",
         "AW_VAC_LaengenSammelanschluss");

        }
        /// <summary>
        /// The maximum length appears in both the short message and the HTML paragraph, unlike most
        /// methods here, which leave the HTML parameter-free.
        /// </summary>
        public static DitaText AW_VAC_MaxLaengeEinzelanschluss(string maxLängeEinzelanschluss)
        {
            return new DitaText(
                $"Lengden på det lengste individuelle tilkoblingsrøret som er koblet til en oppsamlingstank, må ikke overstige {maxLängeEinzelanschluss}. [ACO]",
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
        <p class=""p"">{$"Lengden på det lengste enkeltstående tilkoblingsrøret som er koblet til en oppsamlingstank, må ikke overstige {maxLängeEinzelanschluss}. Kontroller plasseringen av oppsamlingstanken."}</p>
    </div>
  </body>
</html>",
         "AW_VAC_MaxLaengeEinzelanschluss");

        }
        /// <summary>
        /// Four strings fill the short message in this order: pump name (in double quotes), maximum
        /// hose length, actual length and riser height. For example, ("P1", "40 m", "52 m", "3 m")
        /// reads pump "P1", maximum 40 m, actual 52 m, riser 3 m.
        /// </summary>
        public static DitaText AW_VAC_MaxSummeSchlauchLaengen(string pumpenName, string maxSchlauchLänge, string istLänge, string steigleitungsHöhe)
        {
            return new DitaText(
                $"Vakuumpumpen \"{pumpenName}\" må ikke overskride en maksimal slangelengde på {maxSchlauchLänge} (faktisk: {istLänge}) for et stigerør på {steigleitungsHöhe} på en oppsamlingstank. [ACO]",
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
        <p class=""p"">{$"Maksimal slangelengde koblet til en oppsamlingstank er overskredet. Kontroller lengdene og plasseringen av tanken."}</p>
    </div>
  </body>
</html>",
         "AW_VAC_MaxSummeSchlauchLaengen");

        }
        /// <summary>
        /// The short text and the HTML paragraph are identical, and both include the quoted section
        /// type. The count of one incoming section is fixed in the text.
        /// </summary>
        public static DitaText AW_VAC_MehrAls1EingangsTeilstrecke(string teilstreckenTyp)
        {
            return new DitaText( 
                $"En vakuumdelseksjon av typen '{teilstreckenTyp}' kan bare ha 1 innkommende delseksjon.",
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
        <p class=""p"">{$"En vakuumdelseksjon av typen '{teilstreckenTyp}' kan bare ha 1 innkommende delseksjon."}</p>
    </div>
  </body>
</html>",
         "AW_VAC_MehrAls1EingangsTeilstrecke");

        }
        /// <summary>
        /// The required volume comes first and the measured volume second, in parentheses. For
        /// example, ("0.5 m³", "0.3 m³") states that 0.5 m³ is not reached, actual 0.3 m³.
        /// </summary>
        public static DitaText AW_VAC_MindestvolumenRohrnetz(string mindestVolumenRohrnetz, string istVolumenRohrnetz)
        {
            return new DitaText(
                $"Minimumsvolumet for rørnettverket på {mindestVolumenRohrnetz} er ikke nådd. (Faktisk: {istVolumenRohrnetz}). [ACO]",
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
        <p class=""p"">{$"Vennligst sjekk strukturen i nettverket og planlegg en vakuumtank om nødvendig."}</p>
    </div>
  </body>
</html>",
         "AW_VAC_MindestvolumenRohrnetz");
        }
        /// <summary>
        /// The first argument is the preceding section type and the second is the one that may not
        /// follow it. Swapping them reverses the meaning of the sentence. Both texts carry the same
        /// sentence.
        /// </summary>
        public static DitaText AW_VAC_UnerlaubterTeilstreckenTyp(string vorherigerTyp, string aktuellerTyp)
        {
            return new DitaText(
                $"En vakuumdelseksjon av typen '{vorherigerTyp}' må ikke etterfølges av en delseksjon av typen '{aktuellerTyp}'.",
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
        <p class=""p"">{$"En vakuumdelseksjon av typen '{vorherigerTyp}' må ikke etterfølges av en delseksjon av typen '{aktuellerTyp}'."}</p>
    </div>
  </body>
</html>",
         "AW_VAC_UnerlaubterTeilstreckenTyp");

        }
        /// <summary>
        /// The found type comes first and the expected type second. The same sentence appears in
        /// the short text and the HTML.
        /// </summary>
        public static DitaText AW_VAC_UnerwarteterTeilstreckenTyp(string gefundenerTeilstreckenTyp, string erwarteterTeilstreckenTyp)
        {
            return new DitaText( 
                $"Uventet seksjonstype '{gefundenerTeilstreckenTyp}'. Forventet: '{erwarteterTeilstreckenTyp}'.",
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
        <p class=""p"">{$"Uventet seksjonstype '{gefundenerTeilstreckenTyp}'. Forventet: '{erwarteterTeilstreckenTyp}'."}</p>
    </div>
  </body>
</html>",
         "AW_VAC_UnerwarteterTeilstreckenTyp");
        }
        /// <summary>
        /// A parameterless message whose HTML repeats the short text word for word. The rule
        /// requires the vacuum valve to be the first component of the collector.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtErstesBauteil()
        {
            return new DitaText( 
                $"Vakuumventilen må planlegges som den første komponenten i fordeleren.",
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
        <p class=""p"">{$"Vakuumventilen må planlegges som den første komponenten i fordeleren."}</p>
    </div>
  </body>
</html>",
         "AW_VAC_VakuumVentilNichtErstesBauteil");

        }
        /// <summary>
        /// A parameterless message whose HTML repeats the short text. The rule forbids any
        /// component in the flow path higher than the vacuum valve.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtHoechsterPunkt()
        {
            return new DitaText( 
                $"Det må ikke være noen komponenter høyere enn vakuumventilen i strømningsveien.",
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
        <p class=""p"">{$"Det må ikke være noen komponenter høyere enn vakuumventilen i strømningsveien."}</p>
    </div>
  </body>
</html>",
         "AW_VAC_VakuumVentilNichtHoechsterPunkt");

        }
        /// <summary>
        /// The short text states that bends are not allowed in a vacuum riser. The HTML repeats
        /// that sentence and adds a request to check the bends and the riser's route.
        /// </summary>
        public static DitaText AW_VAC_WinkelInSteigleitung()
        {
            return new DitaText(  
                $"Det kan ikke planlegges nedbøyninger i et vakuumstigerør. [ACO]",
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
        <p class=""p"">{$"Det kan ikke planlegges nedbøyninger i et vakuumstigerør. Kontroller nedbøyningene og traséen til stigerøret."}</p>
    </div>
  </body>
</html>",
         "AW_VAC_WinkelInSteigleitung");

        }
        /// <summary>
        /// The short text limits the vacuum shut-off valve to vertical collector pipes. The HTML
        /// gives the reason: vertical installation avoids failure or deposits on the locking
        /// mechanism.
        /// </summary>
        public static DitaText AW_VakuumAbsperrVentilNurVertikal()
        {
            return new DitaText( 
                $"En vakuumavstengningsventil kan kun planlegges i vertikalt løpende fordelerrør. [ACO]",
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
        <p class=""p"">{$"Ventilene skal installeres i den vertikale delen av rørledningen for å unngå mulig svikt eller mulige avleiringer på låsemekanismen."}</p>
    </div>
  </body>
</html>",
         "AW_VakuumAbsperrVentilNurVertikal");

        }
        /// <summary>
        /// The short message is a verbatim interpolated literal with no holes, so it yields the
        /// plain sentence. The 1:2 ratio is fixed text, not computed here.
        /// </summary>
        public static DitaText AW_VakuumEinzelanschlussleitungLängenProSammler()
        {
            return new DitaText(  
                $@"Forholdet mellom det lengste og det korteste individuelle tilkoblingsrøret må ikke være større enn 1:2. [ACO]",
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
        <p class=""p"">{$"For å sikre hydraulisk balansering må forholdet mellom det korteste og det lengste individuelle tilkoblingsrøret ikke være større enn 1:2. Vennligst juster lengden på de enkelte tilkoblingsrørene."}</p>
    </div>
  </body>
</html>",
         "AW_VakuumEinzelanschlussleitungLängenProSammler");

        }
        /// <summary>
        /// The maximum comes first and the actual count second. For example, ("4", "6") reads
        /// maximum 4, actual 6. The HTML repeats this sentence without the trailing bracket tag.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleAnzahlSammeltanks(string maxAnzahlSammeltanks, string istAnzahlSammeltanks)
        {
            return new DitaText(
                $"Maksimalt antall oppsamlingstanker på {maxAnzahlSammeltanks} er overskredet (faktisk: {istAnzahlSammeltanks}) [ACO]",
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
        <p class=""p"">{$"Maksimalt antall oppsamlingstanker på {maxAnzahlSammeltanks} er overskredet (faktisk: {istAnzahlSammeltanks})"}</p>
    </div>
  </body>
</html>",
         "AW_VakuumPumpeMaximaleAnzahlSammeltanks");

        }
    }
}
