/*
 * Builds Danish-language diagnostic messages for drainage, pressure-drainage and vacuum network
 * checks. Each public static method returns a new DitaText made of three parts: a one-line short
 * text, an HTML long text, and the method's own name. The long text always uses the same HTML page
 * skeleton with a single paragraph, and only that paragraph changes between methods. Parameters
 * arrive as strings and are inserted exactly as given, so any units or number formatting come from
 * the caller. The methods share no state and need no call order, so each can be called on its own
 * and as often as needed.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Puts the actual and permitted heights into the short text through interpolation, while
        /// the long-text paragraph stays fixed. For example, aufstauhöhe "72 mm" and maxhöhe "70
        /// mm" give "Opdæmningens højde 72 mm overstiger 70 mm." followed by the bracketed section
        /// reference.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhoehe_70mm(string aufstauhöhe, string maxhöhe)
        {
            string shortText =
                $"Opdæmningens højde {aufstauhöhe} overstiger {maxhöhe}. [DIN 1986-100 | Afsnit 14.2.5]";
            // A verbatim interpolated string, where a doubled quote produces one literal quote.
            // The doubled braces around the CSS rule produce literal braces, so the compiler does
            // not read "font-family…" as an interpolation hole. The string begins right after $@",
            // so the long text starts with a line break before <html>.
            string longText =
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
        <p class=""p"">{string.Format("Opstuvningshøjden overstiger 70 mm, kontroller input fra det område, der skal afvandes, og tagets statik.", aufstauhöhe, maxhöhe)}</p>
    </div>
  </body>
</html>";

            // nameof places the method name into the third argument at compile time. Renaming this
            // method therefore changes the value handed to DitaText, while the message texts stay
            // the same.
            return new DitaText(shortText, longText, nameof(AW_UeberschreitungAufstauhoehe_70mm));
        }

        /// <summary>
        /// Short text is built from the same two values as the 70 mm variant but uses the
        /// "normative specification" wording. The long-text paragraph is a constant hint to check
        /// the drained area's input.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(string aufstauhöhe, string maxhöhe)
        {
            string shortText =
                $"Opdæmningens højde {aufstauhöhe} overskrider den normative specifikation på {maxhöhe}. [DIN 1986-100 | Afsnit 14.2.5]";
            string longText =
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
        <p class=""p"">{string.Format("Kontrollér input for det område, der skal drænes.", aufstauhöhe, maxhöhe)}</p>
    </div>
  </body>
</html>";

            // Only this third argument sets this result apart from the two variants that follow,
            // which produce word-for-word identical short and long texts.
            return new DitaText(shortText, longText, nameof(AW_UeberschreitungAufstauhöheDruckentwässerung_55mm));
        }

        /// <summary>
        /// Produces the same short and long texts as the method above and the one below. A caller
        /// that needs to tell these cases apart must rely on the nameof argument, not on the
        /// displayed text.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_35mmKleinerDN125(string aufstauhöhe, string maxhöhe)
        {
            string shortText =
                $"Opdæmningens højde {aufstauhöhe} overskrider den normative specifikation på {maxhöhe}. [DIN 1986-100 | Afsnit 14.2.5]";
            string longText =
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
        <p class=""p"">{string.Format("Kontrollér input for det område, der skal drænes.", aufstauhöhe, maxhöhe)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_UeberschreitungAufstauhöhe_35mmKleinerDN125));
        }

        /// <summary>
        /// Third member of the identical-text group. If the wording of one is changed, the other
        /// two keep the old wording unless they are edited as well.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125(string aufstauhöhe, string maxhöhe)
        {
            string shortText =
                $"Opdæmningens højde {aufstauhöhe} overskrider den normative specifikation på {maxhöhe}. [DIN 1986-100 | Afsnit 14.2.5]";
            string longText =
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
        <p class=""p"">{string.Format("Kontrollér input for det område, der skal drænes.", aufstauhöhe, maxhöhe)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125));
        }

        /// <summary>
        /// The dimension is interpolated right after "DN ", so the caller passes the bare nominal
        /// size. For example, "125" renders as "(DN 125)" and not "(DN DN 125)".
        /// </summary>
        public static DitaText AW_UmgehungsleitungGroesserDN100(string dimension)
        {
            string shortText =
                $"DN 100 overskrides i bypass-røret (DN {dimension}). [DIN 1986-100 | Afsnit 14.1.6.3]";
            // The long-text paragraph holds a fixed sentence about the bypass pipe's nominal
            // diameter, so the dimension appears only in the short text.
            string longText =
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
        <p class=""p"">{string.Format("Omløbsrøret skal have samme nominelle diameter som nedløbsrøret, men må ikke være større end DN 100.", dimension)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_UmgehungsleitungGroesserDN100));
        }

        /// <summary>
        /// Takes no input. The short text and the long-text paragraph hold the same sentence, so
        /// the HTML repeats the short message inside the page skeleton.
        /// </summary>
        public static DitaText AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach()
        {
            string shortText = "En uventileret manifold kræver et DN70-ventilationsrør over taget.";
            string longText =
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
        <p class=""p"">{"En uventileret manifold kræver et DN70-ventilationsrør over taget."}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach));
        }

        /// <summary>
        /// The ventilation section type is inserted between single quotes through index 0 of
        /// string.Format in both texts. For example, "X" yields "Ved kombination af 'X' til
        /// spildevand…".
        /// </summary>
        public static DitaText AW_UnerlaubteLueftungImDurchgang(string lueftungsTeilstreckenTyp)
        {
            string shortText =
                string.Format("Ved kombination af '{0}' til spildevand, skal ventilationen tilsluttes via afgreningen.",
                    lueftungsTeilstreckenTyp);
            string longText =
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
        <p class=""p"">{string.Format(
            "Ved kombination af '{0}' til spildevand, skal ventilationen tilsluttes via afgreningen.",
            lueftungsTeilstreckenTyp)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_UnerlaubteLueftungImDurchgang));
        }

        /// <summary>
        /// Short text reports a loop or short circuit, and the paragraph asks to check the routing.
        /// Both are constants, so every call returns equal texts.
        /// </summary>
        public static DitaText AW_UnerlaubteSchleife()
        {
            string shortText = "Kortslutning/sløjfe opdaget.";
            string longText =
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
        <p class=""p"">{"Tjek venligst kabelføringen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_UnerlaubteSchleife));
        }

        /// <summary>
        /// The area name is interpolated between single quotes in the short text. An empty string
        /// would render as "Området '' er ikke defineret.", because nothing checks the value first.
        /// </summary>
        public static DitaText AW_UngueltigeDachflaechenReferenz(string flächenBezeichnung)
        {
            string shortText = $"Området '{flächenBezeichnung}' er ikke defineret.";
            string longText =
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
        <p class=""p"">{string.Format("Sørg for, at der er defineret et tag eller en åben plads med dette navn.", flächenBezeichnung)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_UngueltigeDachflaechenReferenz));
        }

        /// <summary>
        /// Fixed texts for a flow path that contains the same section twice. The paragraph explains
        /// the duplicate and points to a likely wrong linking of sections.
        /// </summary>
        public static DitaText AW_UngueltigerFliesswegDoppelteTeilstrecke()
        {
            string shortText = "Ugyldig flowvej: duplikatafsnit fundet.";
            string longText =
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
        <p class=""p"">{"Tjek venligst den fundne flowsti. Den angivne sektion er indeholdt to gange i flowstien. Der er sandsynligvis tale om en utilladelig sammenkædning af afsnit."}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_UngueltigerFliesswegDoppelteTeilstrecke));
        }

        /// <summary>
        /// string.Format fills {0} with teilstreckenTyp and {1} with medium, so the argument order
        /// decides which value appears in which quotes. For example, ("A", "B") gives
        /// "…sektionstype 'A' … mediet 'B'…".
        /// </summary>
        public static DitaText AW_UngültigerTeilstreckentyp(string teilstreckenTyp, string medium)
        {
            string shortText =
                string.Format("Den fastlagte sektionstype '{0}' er ikke tilgængelig for mediet '{1}' er ikke tilgængelig.",
                    teilstreckenTyp, medium);
            string longText =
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
        <p class=""p"">{string.Format(
            "Sektionstypen kunne ikke bestemmes ud fra tegningen. Kontroller venligst de pågældende sektioner.",
            teilstreckenTyp, medium)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_UngültigerTeilstreckentyp));
        }

        /// <summary>
        /// Takes no input. The short text states that only one rain event may be assigned per
        /// section. The paragraph suggests splitting the network with pressure-relief points or
        /// other connecting components.
        /// </summary>
        public static DitaText AW_UnterschiedlicheRegenereignisse()
        {
            string shortText = "Der kan kun tildeles én regnhændelse til en sektion.";
            string longText =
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
        <p class=""p"">{"Afbryd netværket ved hjælp af trykaflastningspunkter eller andre forbindelseskomponenter."}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_UnterschiedlicheRegenereignisse));
        }

        /// <summary>
        /// The section type is quoted through {0} in the short text, inside a fixed rule about what
        /// may follow a downpipe in the pressurised system.
        /// </summary>
        public static DitaText AW_UnzulaessigerTeilstreckenTypNachFall(string teilstreckenTyp)
        {
            string shortText =
                string.Format(
                    "Utilladelig sektionstype '{0}': I det tryksatte afløbssystem må et faldrør kun efterfølges af et andet faldrør eller en forsinkelse.",
                    teilstreckenTyp);
            string longText =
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
        <p class=""p"">{string.Format("Sørg for, at sektionstypen er tilladt på det relevante sted i netværket.", teilstreckenTyp)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_UnzulaessigerTeilstreckenTypNachFall));
        }

        /// <summary>
        /// Fixed texts for a vacuum flow path without a foot section. The short text carries a
        /// bracketed tag that the long-text sentence does not have.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneFußstück()
        {
            string shortText = "Der er ingen fodsektion i flowbanen. [ACO]";
            string longText =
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
        <p class=""p"">{"Der er ingen fodsektion i strømningsvejen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VAC_FließwegOhneFußstück));
        }

        /// <summary>
        /// Fixed texts for a vacuum flow path without a vacuum pump. Short and long wording are
        /// identical.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhnePumpe()
        {
            string shortText = "Der er ingen vakuumpumpe i strømningsvejen.";
            string longText =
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
        <p class=""p"">{"Der er ingen vakuumpumpe i strømningsvejen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VAC_FließwegOhnePumpe));
        }

        /// <summary>
        /// Fixed texts for a vacuum flow path without a collecting tank. Short and long wording are
        /// identical.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneSammelTank()
        {
            string shortText = "Der er ingen kondensatopsamlingstank i flowbanen.";
            string longText =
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
        <p class=""p"">{"Der er ingen kondensatopsamlingstank i flowbanen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VAC_FließwegOhneSammelTank));
        }

        /// <summary>
        /// Interpolates the lower and then the upper length bound, in that order. For example, "1
        /// m" and "10 m" render as "mellem 1 m og 10 m". The long-text paragraph is a fixed hint
        /// about tank or riser placement.
        /// </summary>
        public static DitaText AW_VAC_LaengenSammelanschluss(string minLängeSammelanschluss,
            string maxLängeSammelanschluss)
        {
            string shortText =
                $"Længden af den kollektive forbindelseslinje skal være mellem {minLängeSammelanschluss} og {maxLängeSammelanschluss} . [ACO]";
            string longText =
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
        <p class=""p"">{string.Format("Kontrollér placeringen af opsamlingstanken eller stigrøret.", minLängeSammelanschluss, maxLängeSammelanschluss)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VAC_LaengenSammelanschluss));
        }

        /// <summary>
        /// The maximum single-connection length appears through {0} in both texts. The long-text
        /// format continues with an extra sentence about checking the tank's position.
        /// </summary>
        public static DitaText AW_VAC_MaxLaengeEinzelanschluss(string maxLängeEinzelanschluss)
        {
            string shortText =
                string.Format(
                    "Længden af det længste enkelttilslutningsrør, der er tilsluttet en opsamlingstank, må ikke overstige {0} ikke overstige. [ACO]",
                    maxLängeEinzelanschluss);
            string longText =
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
        <p class=""p"">{string.Format(
            "Længden af det længste enkelttilslutningsrør, der er tilsluttet en opsamlingstank, må ikke overstige {0} må ikke overskrides. Kontroller placeringen af opsamlingstanken.",
            maxLängeEinzelanschluss)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VAC_MaxLaengeEinzelanschluss));
        }

        /// <summary>
        /// Four values are bound by position to {0} through {3}: pump name, riser height, permitted
        /// hose length and actual length. Reordering the arguments moves each value into the wrong
        /// slot. For example, ("P1", "2 m", "30 m", "35 m") reports pump 'P1' with "Faktisk: 35 m".
        /// </summary>
        public static DitaText AW_VAC_MaxSummeSchlauchLaengen(string pumpenName, string steigleitungsHöhe,
            string maxSchlauchLänge, string istLänge)
        {
            string shortText =
                string.Format(
                    "Vakuumpumpen '{0}' med en stigeledning på {1} på en opsamlingstank må den maksimale slangelængde ikke overstige {2} må ikke overstige (Faktisk: {3}). [ACO]",
                    pumpenName, steigleitungsHöhe, maxSchlauchLänge, istLänge);
            string longText =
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
        <p class=""p"">{string.Format("Den maksimale slangelængde, der er tilsluttet en opsamlingstank, er overskredet. Kontroller længden og placeringen af tanken.",
                pumpenName, steigleitungsHöhe, maxSchlauchLänge, istLänge)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VAC_MaxSummeSchlauchLaengen));
        }

        /// <summary>
        /// The section type is quoted through {0}, and the same format string is used for both the
        /// short and the long text, so the paragraph repeats the short message.
        /// </summary>
        public static DitaText AW_VAC_MehrAls1EingangsTeilstrecke(string teilstreckenTyp)
        {
            string shortText =
                string.Format("Et vakuumafsnit af typen '{0}' kan kun have 1 indgående partiel sektion.", teilstreckenTyp);
            string longText =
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
        <p class=""p"">{string.Format("Et vakuumafsnit af typen '{0}' kan kun have 1 indgående partiel sektion.", teilstreckenTyp)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VAC_MehrAls1EingangsTeilstrecke));
        }

        /// <summary>
        /// Interpolates the required minimum volume, followed by the actual volume in parentheses.
        /// For example, "50 l" and "40 l" give "…på 50 l er ikke nået. (Faktisk: 40 l).".
        /// </summary>
        public static DitaText AW_VAC_MindestvolumenRohrnetz(string mindestVolumenRohrnetz, string istVolumenRohrnetz)
        {
            string shortText =
                $"Minimumsvolumen for rørnetværket på {mindestVolumenRohrnetz} er ikke nået. (Faktisk: {istVolumenRohrnetz}). [ACO]";
            string longText =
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
        <p class=""p"">{string.Format("Kontroller venligst netværkets struktur, og planlæg en vakuumtank, hvis det er nødvendigt.", mindestVolumenRohrnetz, istVolumenRohrnetz)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VAC_MindestvolumenRohrnetz));
        }

        /// <summary>
        /// {0} takes the preceding section type and {1} the following one. Swapping the arguments
        /// swaps which type is reported as not allowed to follow the other. Both texts use the same
        /// format string.
        /// </summary>
        public static DitaText AW_VAC_UnerlaubterTeilstreckenTyp(string vorherigerTyp, string aktuellerTyp)
        {
            string shortText =
                string.Format("En vakuumsektion af typen '{0}' må ikke efterfølges af en '{1}' må ikke følge efter.",
                    vorherigerTyp, aktuellerTyp);
            string longText =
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
        <p class=""p"">{string.Format("En vakuumsektion af typen '{0}' må ikke efterfølges af en '{1}' må ikke følge efter.",vorherigerTyp,aktuellerTyp)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VAC_UnerlaubterTeilstreckenTyp));
        }

        /// <summary>
        /// The short text uses interpolation, and the long text builds the same sentence with
        /// string.Format. Found type goes first and expected type second in both, so the two
        /// outputs match for any input.
        /// </summary>
        public static DitaText AW_VAC_UnerwarteterTeilstreckenTyp(string gefundenerTeilstreckenTyp,
            string erwarteterTeilstreckenTyp)
        {
            string shortText =
                $"Uventet sektionstype '{gefundenerTeilstreckenTyp}'. Forventet: '{erwarteterTeilstreckenTyp}'.";
            string longText =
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
        <p class=""p"">{string.Format("Uventet sektionstype '{0}'. Forventet: '{1}'.", gefundenerTeilstreckenTyp,erwarteterTeilstreckenTyp)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VAC_UnerwarteterTeilstreckenTyp));
        }

        /// <summary>
        /// Takes no input. Short and long texts both state that the vacuum valve must be the first
        /// component of the collecting line.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtErstesBauteil()
        {
            string shortText = "Vakuumventilen skal planlægges som den første komponent i manifolden.";
            string longText =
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
        <p class=""p"">{"Vakuumventilen skal planlægges som den første komponent i manifolden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VAC_VakuumVentilNichtErstesBauteil));
        }

        /// <summary>
        /// Takes no input. The short and long sentences differ only by one word ("nogen") and both
        /// forbid components above the vacuum valve in the flow path.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtHoechsterPunkt()
        {
            string shortText = "Der må ikke være nogen komponenter højere end vakuumventilen i strømningsvejen.";
            string longText =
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
        <p class=""p"">{"Der må ikke være komponenter højere end vakuumventilen i strømningsvejen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VAC_VakuumVentilNichtHoechsterPunkt));
        }

        /// <summary>
        /// Fixed texts for bends in a vacuum riser. The paragraph adds a request to check the bends
        /// and the riser's route.
        /// </summary>
        public static DitaText AW_VAC_WinkelInSteigleitung()
        {
            string shortText = "Der må ikke planlægges afbøjninger i et vakuumstigerør. [ACO]";
            string longText =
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
        <p class=""p"">{"Der må ikke planlægges afbøjninger i et vakuumstigrør. Tjek venligst afbøjningerne og ruten for stigrøret."}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VAC_WinkelInSteigleitung));
        }

        /// <summary>
        /// Fixed short text restricting vacuum shut-off valves to vertical collecting pipes. The
        /// paragraph gives the reason as avoiding faults or deposits on the locking mechanism.
        /// </summary>
        public static DitaText AW_VakuumAbsperrVentilNurVertikal()
        {
            string shortText = "En vakuumafspærringsventil må kun installeres i lodrette kollektorrør. [ACO]";
            string longText =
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
        <p class=""p"">{"ventiler skal installeres i den lodrette del af rørsystemet for at undgå mulige fejl eller aflejringer på låsemekanismen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VakuumAbsperrVentilNurVertikal));
        }

        /// <summary>
        /// Fixed texts about a 1:2 limit on the ratio of the longest to the shortest single
        /// connection pipe. The paragraph adds hydraulic balancing as the reason and asks for the
        /// lengths to be adjusted.
        /// </summary>
        public static DitaText AW_VakuumEinzelanschlussleitungLängenProSammler()
        {
            string shortText =
                "Forholdet mellem det længste og det korteste individuelle tilslutningsrør må ikke være større end 1:2. [ACO]";
            string longText =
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
        <p class=""p"">{"For at sikre hydraulisk afbalancering må forholdet mellem det korteste og det længste individuelle tilslutningsrør ikke være større end 1:2. Juster venligst længden på de enkelte tilslutningsrør."}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VakuumEinzelanschlussleitungLängenProSammler));
        }

        /// <summary>
        /// Interpolates the permitted and then the actual tank count. For example, "4" and "5" give
        /// "…på 4 er overskredet (Faktisk: 5)". The long text formats the same sentence through {0}
        /// and {1} but leaves out the trailing bracketed tag.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleAnzahlSammeltanks(string maxAnzahlSammeltanks,
            string istAnzahlSammeltanks)
        {
            string shortText =
                $"Det maksimale antal opsamlingstanke på {maxAnzahlSammeltanks} er overskredet (Faktisk: {istAnzahlSammeltanks}) [ACO]";
            string longText =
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
        <p class=""p"">{string.Format("Det maksimale antal opsamlingstanke på {0} er overskredet (Faktisk: {1})",maxAnzahlSammeltanks, istAnzahlSammeltanks)}</p>
    </div>
  </body>
</html>";

            return new DitaText(shortText, longText, nameof(AW_VakuumPumpeMaximaleAnzahlSammeltanks));
        }
    }
}
