/*
 * Builds localized message objects for pipe-network checks, each a DitaText made from a one-line
 * Danish summary, a full HTML help page and a lookup key. Every method fills the same HTML
 * skeleton through string.Format, placing its detail text in the single {0} paragraph slot. The
 * key passed last always matches the method's own name, so a message can be found by the method
 * that made it. The methods share no state and can be called in any order. Each call builds a new
 * object.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input. The HTML detail only asks the user to check the routing, while the
        /// summary names the short circuit in the ring.
        /// </summary>
        public static DitaText UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt()
        {
            // Written with a block body where the other methods use expression bodies. The result
            // is built the same way.
            return new DitaText(
                "Ringkortslutning: Der blev ikke fundet nogen udgående forbrugerlinje mellem de udgående og indgående linjer i en ring.",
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
</html>", @"Kontroller venligst kabelføringen."),
                "UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt"
                );
        }

        /// <summary>
        /// Summary and HTML paragraph carry the same sentence. The key is the only thing that sets
        /// it apart from the PWH variant below, which differs only in the device it names.
        /// </summary>
        public static DitaText UngueltigePwcZirkulationHinterRing() =>
            new DitaText(
                "Cirkulationsrør uden egen koldtvandskøler er ikke tilladt bag en ring.",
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
</html>", @"Cirkulationsrør uden egen koldtvandskøler er ikke tilladt bag en ring."
),
                "UngueltigePwcZirkulationHinterRing"
                );

        /// <summary>
        /// Mirrors UngueltigePwcZirkulationHinterRing with the other device named. Change both
        /// together if the wording pattern changes.
        /// </summary>
        public static DitaText UngueltigePwhZirkulationHinterRing() =>
            new DitaText(
                "Cirkulationsrør uden egen varmtvandsbeholder er ikke tilladt bag en ring.",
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
</html>", @"Cirkulationsrør uden egen varmtvandsbeholder er ikke tilladt bag en ring."
),
                "UngueltigePwhZirkulationHinterRing"
                );

        /// <summary>
        /// The detail argument holds a ul list inside what becomes the p element, so the help page
        /// shows the three checks as bullet points. The leading runs of spaces come from the
        /// verbatim string and are kept in the HTML.
        /// </summary>
        public static DitaText UngueltigeRingleitungErkannt() =>
            new DitaText(
                "Ugyldigt ringkredsløb eller kortslutning registreret.",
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
</html>", @"     Ringkredsløb understøttes kun i det udgående kredsløb i flowdelere eller T-stykker til ringkredsløb.     Kontroller venligst     <ul>
  <li>kabelføringen for kortslutninger, og indsæt om nødvendigt overbøjninger</li>
  <li>om der er et ringlednings-T-stykke i ringledningerne uden flowdelere</li>
  <li>i tilfælde af kortslutninger i AB-skylleteknologien, at der er installeret en A-ventil, før skyllestrømningsvejene overlapper hinanden</li>
</ul>"
),
                "UngueltigeRingleitungErkannt"
                );

        /// <summary>
        /// All five arguments go only into the summary, in the order name, (target draw | target
        /// time), (actual draw | actual time). The HTML advice is fixed text. For example, ("WT1",
        /// "0.2", "10s", "0.1", "18s") gives "... for WT1: (0.2 | 10s) - Nuværende: (0.1 | 18s)
        /// [VDI 6003]".
        /// </summary>
        public static DitaText VerbraucherHatKomfortKlasseNull(string bauteilname, string sollentnahme, string sollausstosszeit, string istentnahme, string istausstosszeit) =>
            new DitaText(
                $"Opnåelse af en komfortklasse i henhold til VDI6003 er ikke mulig. Minimumskrav for {bauteilname }: ({sollentnahme} | {sollausstosszeit}) - Nuværende: ({istentnahme} | {istausstosszeit}) [VDI 6003]",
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
</html>", @"       Forøg venligst udsugningsflowet med:       <ul>
  <li>Øge den beregnede flowhastighed</li>
  <li>Forøgelse af det tilgængelige udsugningstryk</li>
</ul>       eller reducere det ikke-cirkulerende volumen ved at       <ul>
  <li>Reducere de nominelle bredder</li>
  <li>Afkorte sektionerne eller forbinde dem tættere til cirkulationssystemet</li>
</ul>"
),
                "VerbraucherHatKomfortKlasseNull"
                );

        /// <summary>
        /// The interpolated detail is handed to string.Format as the argument rather than as the
        /// format string. Braces inside Fehlermeldung or Durchgangsteilstrecke are therefore copied
        /// as they are and cannot cause a FormatException. Summary and detail end up with the same
        /// text.
        /// </summary>
        public static DitaText ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden(string Fehlermeldung, string Durchgangsteilstrecke) =>
            new DitaText(
                $"Fordelingen af cirkulationsvolumen kan ikke beregnes: {Fehlermeldung} Passage sektion: {Durchgangsteilstrecke}.",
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
</html>", $@"Fordelingen af cirkulationsvolumen kan ikke beregnes: {Fehlermeldung} Passage sektion: {Durchgangsteilstrecke}."
),
                "ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden"
                );

        /// <summary>
        /// Reports a passed check rather than a fault, with the same text in both summary and
        /// detail. The standard reference appears only in the summary.
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg_Success() =>
            new DitaText(
                "Det krævede minimumsflowtryk opretholdes ved alle tappesteder. [DIN 1988-300 | Afsnit 5.2.1]",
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
</html>", @"Det krævede minimumsflowtryk opretholdes ved alle tappesteder."
),
                "ZuGeringerFliesswegDruckEntnahmeFliessweg_Success"
                );

        /// <summary>
        /// The summary uses positional string.Format instead of interpolation. {0} takes
        /// maxdppwcpwh, the allowed difference, and {1} takes druckdifferenz, the measured one.
        /// Swapping the arguments would swap the two values in the message. The HTML advice does
        /// not include either value.
        /// </summary>
        public static DitaText ZuGrosseMischverbraucherDruckdifferenz(string maxdppwcpwh, string druckdifferenz) =>
            new DitaText(
                string.Format("Den maksimale forskel i flowtryk PWC / PWH på {0} blev overskredet. ({1}) [DIN EN 806-2 | Afsnit 9.3]", maxdppwcpwh, druckdifferenz),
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
</html>", @"For at sikre, at blandeventilen fungerer korrekt, anbefales det, at den maksimale forskel i flowtrykkene for aftapningsflowvejene overholdes."
),
                "ZuGrosseMischverbraucherDruckdifferenz"
                );

        /// <summary>
        /// nennweite appears only in the summary. The DN20 limit in the help text is fixed wording
        /// and does not change with the argument.
        /// </summary>
        public static DitaText ZuGrosseRingNennweite(string nennweite) =>
            new DitaText(
                $"Nominel diameter på hovedringen {nennweite}.",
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
</html>", @"For at øge effektiviteten af flowdeleren anbefaler vi at dimensionere nominelle bredder på maks. DN20 i ringen. <ul>
  <li>Opdel forbrugerne i flere korte ringe.</li>
  <li>Ændr rørføringen for at forkorte sektionerne.</li>
  <li>Reducer de individuelle modstande i rørsystemet.</li>
</ul>"
),
                "ZuGrosseRingNennweite"
                );

        /// <summary>
        /// maxVolumenstrom is interpolated into both the summary and the HTML detail, so one
        /// argument sets both places. For "1.5 l/s", the help text ends with "(ΣVR_max 1.5 l/s)".
        /// </summary>
        public static DitaText ZuGrosserRingVolumenstrom(string maxVolumenstrom) =>
            new DitaText(
                $"Den samlede strømningshastighed i ringledningen er større end {maxVolumenstrom}.",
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
</html>", $@"Hygiejnisk flow gennem ringledningen kan ikke sikres, hvis den samlede flowhastighed er for høj (ΣVR_max {maxVolumenstrom})."
),
                "ZuGrosserRingVolumenstrom"
                );
    }
}
