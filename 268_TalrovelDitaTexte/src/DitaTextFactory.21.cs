/*
 * Builds fixed Danish user messages, each returned as a DitaText made of a one-line summary, an
 * HTML page and a lookup key. Every method here is static, keeps no state and can be called in any
 * order, in any number, from any thread. Each one fills the same HTML skeleton, a head with a
 * charset meta tag, a stylesheet link and an inline body font rule, around a single paragraph.
 * Methods that take string parameters splice them into the summary, the HTML paragraph or both,
 * exactly as given. The third constructor argument is always the method's own name written as a
 * literal.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so each call yields a message with identical summary, content and key;
        /// the HTML paragraph gives the guidance and the summary states the violated rule with a
        /// bracketed reference tag.
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitungGrößer22m()
        {

            // The $@ prefix makes this a verbatim interpolated string: doubled quotes become one
            // quote, and the CSS braces are doubled because a single brace would open an
            // interpolation hole and the rule text would not compile.
            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Fra en faldhøjde på 22 m skal tilslutninger i området omkring en bøjning føres med en minimumsafstand på 1,5 m bag indløbet af en bøjning til det vandrette rør."}</p>
    </div>
  </body>
</html>";

            // Arguments are summary, HTML content and key, in that order; the key is a plain
            // literal, so renaming the method leaves the key string unchanged unless it is edited
            // too.
            return new DitaText("Minimumsafstanden på 1,5 m bag indløbsbøjningen på et afløb er ikke overholdt. [DIN 1986-100 | Afsnit 6.2.2.4]", content, "AW_FallleitungsverzugEinleitungGrößer22m");

        }

        /// <summary>
        /// Follows the same pattern with a generic "check the pipe network layout" paragraph; the
        /// rule itself and its reference tag appear only in the summary.
        /// </summary>
        public static DitaText AW_FallleitungsverzugKleinerGleich2m()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Kontroller venligst rørnettets udformning."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Tilslutninger til et nedløbsrør med en forsinkelse på <=2 m er ikke tilladt. [DIN 1986-100 | Afsnit 6.2.2.3]", content, "AW_FallleitungsverzugKleinerGleich2m");

        }

        /// <summary>
        /// The paragraph and the summary carry the same sentence; only the summary adds the
        /// bracketed source tag, so edits to the wording have to be made in both places.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungGeberit()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Faldrørstrækket er dimensioneret hydraulisk optimeret i henhold til Geberits forskrifter."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Faldrørstrækket er dimensioneret hydraulisk optimeret i henhold til Geberits forskrifter. [Geberit]", content, "AW_FallleitungsverzugsBemessungGeberit");

        }

        /// <summary>
        /// Mirrors the method above sentence for sentence, with a different calculation basis and
        /// reference tag; the two differ only in these literals and the key.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungStandard()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Faldrørstrækket er dimensioneret hydraulisk optimeret i henhold til Prandtl-Colebrook."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Faldrørstrækket er dimensioneret hydraulisk optimeret i henhold til Prandtl-Colebrook. [DIN EN 12056-2 | Afsnit 6.6.1]", content, "AW_FallleitungsverzugsBemessungStandard");

        }

        /// <summary>
        /// The minimum nominal size is inserted into the summary only; the HTML paragraph is fixed
        /// and never shows the value.
        /// </summary>
        public static DitaText AW_MindestLueftungsNennweiteWirdNichtEingehalten(string mindestNennweite)
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst de indtastninger, du har foretaget."}</p>
    </div>
  </body>
</html>";

            // For example, a mindestNennweite of "100" gives "Minimumstværsnittet på DN 100 af
            // ventilationskanalen er ikke overholdt."; a null argument interpolates as an empty
            // string, so no exception arises here.
            return new DitaText($"Minimumstværsnittet på DN {mindestNennweite} af ventilationskanalen er ikke overholdt.", content, "AW_MindestLueftungsNennweiteWirdNichtEingehalten");

        }

        /// <summary>
        /// Splits its three values between the two outputs: laengemax and gesamtlaenge go into the
        /// summary, while laengemaxbelueftet appears only in the HTML paragraph.
        /// </summary>
        public static DitaText AW_ObjektbisEndeDN70Unbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" \t  Kontroller venligst rørnettets udformning. Ved at ventilere det enkelte tilslutningsrør kan længden forlænges til {laengemaxbelueftet} kan forlænges."}</p>
    </div>
  </body>
</html>";

            return new DitaText($"Et uventileret tilslutningsrør, der er mindre end eller lig med DN70, må ikke være længere end {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Afsnit 14.1.3.3]", content, "AW_ObjektbisEndeDN70Unbelueftet");

        }

        /// <summary>
        /// Takes no input; as in the other parameterless methods, the paragraph and the summary
        /// share one sentence and only the summary adds the bracketed tag.
        /// </summary>
        public static DitaText AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Genstande, der befinder sig over tilbagestrømningsniveauet, må ikke tømmes via en tilbagestrømningsventil."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Genstande, der befinder sig over tilbagestrømningsniveauet, må ikke tømmes via en tilbagestrømningsventil. [Kedel]", content, "AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss");

        }

        /// <summary>
        /// Both parameters feed the summary only; the HTML paragraph is a fixed prompt with a
        /// trailing space inside the paragraph.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheBelueftet(string maxheight, string versatz)
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst rørnettets udformning. "}</p>
    </div>
  </body>
</html>";

            // With maxheight "1 m" and versatz "1,3 m", the summary contains "Δh på 1 m må ikke
            // overstige (1,3 m)."; the second value is always shown in parentheses after the
            // first.
            return new DitaText($"Et ventileret tilslutningskabel må ikke overstige Δh på {maxheight} må ikke overstige ({versatz}). [DIN 1986-100 | Afsnit 14.1.3.2]", content, "AW_ObjektZuFallleitungHoeheBelueftet");

        }

        /// <summary>
        /// Like the ventilated variant above, but a third value, maxheightbelueftet, is placed in
        /// the HTML paragraph, so this page depends on caller input while the ventilated one does
        /// not.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheUnbeluefet(string maxheight, string versatz, string maxheightbelueftet)
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" \t  Kontroller venligst rørnettets udformning. Ved at ventilere det enkelte tilslutningsrør kan højden udvides til {maxheightbelueftet} kan udvides.   "}</p>
    </div>
  </body>
</html>";

            // The summary is built exactly as in the ventilated variant; only the reference tag
            // differs, and the third parameter appears in the HTML and never in the summary.
            return new DitaText($"Et uventileret tilslutningskabel må ikke overstige Δh på {maxheight} må ikke overstige ({versatz}). [DIN 1986-100 | Afsnit 14.1.3.3]", content, "AW_ObjektZuFallleitungHoeheUnbeluefet");

        }

        /// <summary>
        /// Only the measured total length is a parameter; the limit is written into the summary
        /// text, so changing it means editing the literal.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeBelueftet(string gesamtlaenge)
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst rørnettets udformning. "}</p>
    </div>
  </body>
</html>";

            return new DitaText($"Et ventileret tilslutningskabel må ikke være længere end 10 meter ({gesamtlaenge}). [DIN 1986-100 | Afsnit 14.1.3.2]", content, "AW_ObjektZuFallleitungtLaengeBelueftet");

        }

        /// <summary>
        /// Unlike the ventilated length check, both the limit and the measured length come from the
        /// caller and go into the summary in that order.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeUnbelueftet(string maxlaenge, string gesamtlaenge)
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst rørnettets udformning. "}</p>
    </div>
  </body>
</html>";

            return new DitaText($"Et uventileret tilslutningskabel må ikke være længere end {maxlaenge} ({gesamtlaenge}). [DIN 1986-100 | Afsnit 14.1.3.3]", content, "AW_ObjektZuFallleitungtLaengeUnbelueftet");

        }

        /// <summary>
        /// The angle limit is fixed in the summary literal, and the caller's gesamtwinkel appears
        /// only in the parentheses after it.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungUmlenkungUnbelueftet(string gesamtwinkel)
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst rørnettets udformning.      Begrænsningen af de maksimale udbøjninger ophæves ved at ventilere tilslutningsrøret. "}</p>
    </div>
  </body>
</html>";

            return new DitaText($"Et uventileret tilslutningskabel må ikke have mere end 270° udbøjning ({gesamtwinkel}). [DIN 1986-100 | Afsnit 14.1.3.1]", content, "AW_ObjektZuFallleitungUmlenkungUnbelueftet");

        }

        /// <summary>
        /// Shares its HTML paragraph text with the method below; only the summary and key tell the
        /// two apart.
        /// </summary>
        public static DitaText AW_RSE_KanalanbindungOberhalb()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Tjek venligst tegningen."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Afløbstilslutningen er placeret over tilbageløbsniveauet.", content, "AW_RSE_KanalanbindungOberhalb");

        }

        /// <summary>
        /// Takes no input and reuses the "check the drawing" paragraph; the summary has no
        /// bracketed reference tag.
        /// </summary>
        public static DitaText AW_RSE_LüftungspunktUnterhalb()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Tjek venligst tegningen."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Ventilationsslutpunkter eller ventilationsventiler under tilbagestrømningsniveauet.", content, "AW_RSE_LüftungspunktUnterhalb");

        }

        /// <summary>
        /// The paragraph mentions figures 1 and 2, but the HTML holds only text and no image
        /// elements.
        /// </summary>
        public static DitaText AW_RSE_ObjekteunterhalbohneAHA()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Beskyttelse mod tilbageløb sker ved hjælp af kloakløfteenheder med tilbageløbssløjfer (se figur 1 og 2). Kun designet med en tilbageløbssløjfe giver en høj grad af beskyttelse mod tilbageløb."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Drænende genstande under bagvandsniveauet skal drænes via et løftesystem eller kræve en bagvandsventil for at beskytte mod bagvand. [DIN EN 12056-4 | afsnit 4]", content, "AW_RSE_ObjekteunterhalbohneAHA");

        }

        /// <summary>
        /// Takes no input; the summary repeats the paragraph sentence and adds a bracketed tag.
        /// </summary>
        public static DitaText AW_RückstauVerschlussOhneBeruhigungsstrecke()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Der skal planlægges et roligt område på mindst 1 m før og efter en tilbageløbsventil."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Der skal planlægges et roligt område på mindst 1 m før og efter en tilbageløbsventil. [Kedel]", content, "AW_RückstauVerschlussOhneBeruhigungsstrecke");

        }

        /// <summary>
        /// Takes no input; the paragraph gives the remedy and the summary states the rule with its
        /// reference tag.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungUnterschiedlicheNutzung()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Skift venligst anvendelsestype, eller tilpas rørnettets struktur i overensstemmelse hermed."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Det er ikke tilladt at tilslutte forskellige anvendelser til et fælles tilslutningsrør. [DIN 1986-100 | Afsnit 14.1.3.3]", content, "AW_SammelanschlussleitungUnterschiedlicheNutzung");

        }

        /// <summary>
        /// teilstreckenTyp is quoted in the summary, e.g. "Fallleitung" gives "... af typen
        /// 'Fallleitung' må kun udføres med bøjninger ≤ 45°."; the HTML paragraph is the same in
        /// both of the methods that follow.
        /// </summary>
        public static DitaText AW_SammelGrundLeitungMit90GradWinkel(string teilstreckenTyp)
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Brug kun bøjninger og T-stykker med 45° vinkler."}</p>
    </div>
  </body>
</html>";

            return new DitaText($"Retningsændringer i en sektion af typen '{teilstreckenTyp}' må kun udføres med bøjninger ≤ 45°. [DIN 1986-100 | afsnit 6.1.6]", content, "AW_SammelGrundLeitungMit90GradWinkel");

        }

        /// <summary>
        /// Produces the same paragraph as the method above and nearly the same summary, but without
        /// the bracketed reference tag and with its own key.
        /// </summary>
        public static DitaText AW_SammelleitungsDruckrohrValidierung(string teilstreckenTyp)
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Brug kun bøjninger og T-stykker med 45° vinkler."}</p>
    </div>
  </body>
</html>";

            return new DitaText($"Retningsændringer i en sektion af typen '{teilstreckenTyp}' må kun foretages med bøjninger ≤ 45°.", content, "AW_SammelleitungsDruckrohrValidierung");

        }

        /// <summary>
        /// The count arrives as a string and opens the summary as written, so "3" gives "3 Afsnit
        /// skal tegnes på LT-laget."; the method does not parse or check it.
        /// </summary>
        public static DitaText AW_SWFTLeitungenOhneAbflussvolumenstrom(string AnzahlTeilstrecken)
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der er ventilationsafsnit i et andet medium. Juster sektionens medium til ventilation (LT)."}</p>
    </div>
  </body>
</html>";

            return new DitaText($"{AnzahlTeilstrecken} Afsnit skal tegnes på LT-laget.", content, "AW_SWFTLeitungenOhneAbflussvolumenstrom");

        }

        /// <summary>
        /// Takes no input; the paragraph gives the full explanation and the summary keeps only its
        /// first clause plus the reference tag.
        /// </summary>
        public static DitaText AW_UmgehungslueftungOhneFallleitung()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Sektionen med indgående bypass-ventilation kan ikke dimensioneres, fordi der ikke blev fundet noget tilsluttet nedløbsrør. Kontroller sektionstyperne, og foretag ændringer, hvis det er nødvendigt."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Sektionen med indgående bypass-ventilation kan ikke dimensioneres. [DIN 1986-100 | Afsnit 14.1.6.3]", content, "AW_UmgehungslueftungOhneFallleitung");

        }

        /// <summary>
        /// Both media names go into the summary in single quotes, from Medium1 to Medium2, so "A"
        /// and "B" give "... fra 'A' til 'B' i strømningsvejen."; the HTML is fixed.
        /// </summary>
        public static DitaText AW_UnzulässigerMediumsWechselInFließweg(string Medium1, string Medium2)
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst de involverede komponenter."}</p>
    </div>
  </body>
</html>";

            return new DitaText($"Uautoriseret ændring af medie fra '{Medium1}' til '{Medium2}' i strømningsvejen.", content, "AW_UnzulässigerMediumsWechselInFließweg");

        }

        /// <summary>
        /// Takes no input; the summary only reports that a dip was found, and the paragraph states
        /// the guidance.
        /// </summary>
        public static DitaText AW_ZeichnungSenkeInLeitungssystem()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Fuldt fyldte rør på grund af fordybninger skal undgås."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Der er fundet en fordybning.", content, "AW_ZeichnungSenkeInLeitungssystem");

        }

        /// <summary>
        /// The key and method name differ in style from the prefixed names above, but the key still
        /// matches the method name exactly.
        /// </summary>
        public static DitaText FallleitungBenoetigt90GradEinleitung()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Juster venligst vinklen på tilslutningsrøret til faldstammen i overensstemmelse hermed."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Udløbet i et nedløbsrør skal være 88,5°. [DIN 1986-100 | Afsnit 6.2.2.1]", content, "FallleitungBenoetigt90GradEinleitung");

        }

        /// <summary>
        /// Paragraph and summary carry the same sentence, including the single-family-house
        /// exception; the summary adds the reference tag.
        /// </summary>
        public static DitaText LueftungsVentilInHauptLueftung()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Hovedventilationssystemer skal tilsluttes gennem et ventilationsendepunkt og ikke gennem en ventilationsventil (undtagelse: enfamiliehus)."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Hovedventilationssystemer skal tilsluttes gennem et ventilationsendepunkt og ikke gennem en ventilationsventil (undtagelse: enfamiliehus). [DIN 1986-100 | Afsnit 6.5.5]", content, "LueftungsVentilInHauptLueftung");

        }

        /// <summary>
        /// Unlike the other methods, the paragraph places a bulleted HTML list inside the p element
        /// instead of plain text.
        /// </summary>
        public static DitaText NichtNachTab7Din1986Dimensionierbar()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Kontroller venligst     <ul>
  <li>ventilationen af manifolden</li>
  <li>tildelingen af sektionstypen</li>
</ul>"}</p>
    </div>
  </body>
</html>";

            return new DitaText("Kollektortilslutningsrøret overskrider anvendelsesgrænserne for uventilerede kollektortilslutningsrør. [DIN 1986-100 | Afsnit 14.1.3.3]", content, "NichtNachTab7Din1986Dimensionierbar");

        }

        /// <summary>
        /// Takes no input; the paragraph is a short prompt and the summary states the condensation
        /// rule with its tag.
        /// </summary>
        public static DitaText RW_DaemmungInnenliegend()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Kontroller venligst isoleringen."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Indvendige regnvandsrør skal beskyttes mod kondens. [DIN 1986-100 | Afsnit 6.3.2]", content, "RW_DaemmungInnenliegend");

        }

        /// <summary>
        /// All four values go into the summary only, in the order limit, pipe system, actual value,
        /// manufacturer note; the HTML paragraph is fixed.
        /// </summary>
        public static DitaText RW_EinsatzRohrsystemStauhoehe(string maximaleGeodätischeHöhe, string rohrSystem, string maxRealeGeodätischeHöhe, string herstellerVerweis)
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller det valgte rørsystem og den maksimale geodætiske højde, eller kontakt producenten af rørsystemet."}</p>
    </div>
  </body>
</html>";

            // herstellerVerweis is appended directly after the period with no separator, so any
            // leading space or wording has to come with the value; e.g. "2 m", "X", "2,4 m" and "
            // Y." give "... på 2 m for rørsystemet X er overskredet: 2,4 m. Y.".
            return new DitaText($"Den maksimale geodætiske højde på {maximaleGeodätischeHöhe} for rørsystemet {rohrSystem} er overskredet: {maxRealeGeodätischeHöhe}.{herstellerVerweis}", content, "RW_EinsatzRohrsystemStauhoehe");

        }

        /// <summary>
        /// Takes no input and builds the same skeleton; the summary has no bracketed reference tag,
        /// and the paragraph offers two remedies.
        /// </summary>
        public static DitaText HzPumpeVorMischer()
        {

            string content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ændr kredsløbsdesignet, eller udskift blanderen med en ventil."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Blanderen er ikke egnet til anvendelsen.", content, "HzPumpeVorMischer");

        }
    }
}
