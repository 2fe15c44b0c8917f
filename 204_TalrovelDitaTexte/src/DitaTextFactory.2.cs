/*
 * Builds Czech diagnostic messages for drainage, rainwater and ventilation design checks, with one
 * static factory method per message and each returning a new DitaText. Every method passes three
 * values: a one-line message, a complete HTML document holding a more detailed hint, and a key
 * string that repeats the method's own name. String parameters are inserted into the short text
 * and, in some methods, into the HTML paragraph as well. The methods share no state, need no call
 * order, and build fresh strings on every call.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Pro návrh úseku je vyžadován <b>sklon větší než 0°</b>.
        /// </summary>
        public static DitaText AW_Gefaelle0UndNichtSuperTube()
        {
            // Takes no input, so every call yields the same three strings. The HTML is a verbatim
            // interpolated string. Doubled quotes become single quotes in the markup. The doubled
            // braces in the CSS rule become literal braces, because single braces would open an
            // interpolation hole. The paragraph wraps a nested interpolated string with no holes,
            // which evaluates to its plain text. The last argument is a literal rather than
            // nameof, so renaming the method leaves that key unchanged.
            return new DitaText("Pro návrh úseku je vyžadován sklon větší než 0°.",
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
        <p class=""p"">{$"Zkontrolujte, zda nebyly překročeny systémové limity systému Weltavia Silent-Pro SuperTube, např. zda nedochází k nedovoleným horizontálním změnám směru, zda nebyla dodržena délka zpoždění spádového potrubí nebo zda nebyl překročen maximální průtok podle předpisů Weltavia."}</p>
    </div>
  </body>
</html>",
            "AW_Gefaelle0UndNichtSuperTube");
        }

        /// <summary>
        /// Součet odvodňovaných ploch přesahuje <b>maximální přípustnou plochu</b>.
        /// </summary>
        public static DitaText AW_GesamtFlaecheZuGross(string maximalZulässigeFläche, string flächenSumme)
        {
            // Both parameters arrive already formatted as strings, so units and number format are
            // chosen by the caller. For example, "1000 m²" and "1200 m²" give "...maximální
            // přípustnou plochu. 1000 m² (Skutečné: 1200 m²). [DIN 1986-100 | odst. 14.2.1]". The
            // HTML hint uses only the limit: "Pro odvodňovací plochy větší než 1000 m² ...". A
            // null argument interpolates as an empty string rather than throwing.
            return new DitaText($@"Součet odvodňovaných ploch přesahuje maximální přípustnou plochu. {maximalZulässigeFläche} (Skutečné: {flächenSumme}). [DIN 1986-100 | odst. 14.2.1]",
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
        <p class=""p"">{$"Pro odvodňovací plochy větší než {maximalZulässigeFläche} musí být odvodnění ploch ověřeno pomocí simulace."}</p>
    </div>
  </body>
</html>",
"AW_GesamtFlaecheZuGross");
        }

        /// <summary>
        /// Hlavní větrací systémy musí být navrženy v dimenzi <b>minimálně DN 70</b> (k dispozici: DN . {0}).
        /// </summary>
        public static DitaText AW_HauptlüftungKleinerDn70(string nennweite)
        {
            // The same sentence goes into both the short text and the HTML paragraph, with
            // nennweite interpolated in each. Passing "50" yields "...(k dispozici: DN . 50)." in
            // both places. The 70 is literal text, so the comparison that decides when this
            // message applies is made by the caller, not here.
            return new DitaText($"Hlavní větrací systémy musí být navrženy v dimenzi minimálně DN 70 (k dispozici: DN . {nennweite}).",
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
        <p class=""p"">{$"Hlavní větrací systémy musí být navrženy v dimenzi minimálně DN 70 (k dispozici: DN . {nennweite})."}</p>
    </div>
  </body>
</html>",
"AW_HauptlüftungKleinerDn70");
        }

        /// <summary>
        /// <b>Malé zvedací jednotky jsou vhodné pouze pro omezené použití</b>. [DIN EN 12050-3 | odst. 1]
        /// </summary>
        public static DitaText AW_HebeanlageBegrenzteVerwendung()
        {
            // Parameterless. The short text carries the standard reference in square brackets,
            // while the HTML paragraph carries the explanation without any citation. Several
            // methods in this class follow this split between a cited summary and an uncited
            // detail sentence.
            return new DitaText("Malé zvedací jednotky jsou vhodné pouze pro omezené použití. [DIN EN 12050-3 | odst. 1]",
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
        <p class=""p"">{$"U kanalizačních zdvihacích jednotek pro omezené použití podle normy EN 12050-3 může být Qp menší než vstupní Qww, pokud výrobce uvede rozsah odchylky."}</p>
    </div>
  </body>
</html>",
            "AW_HebeanlageBegrenzteVerwendung");
        }

        /// <summary>
        /// Tlakové potrubí zvedacího systému musí být <b>vedeno nad úrovní zpětného toku</b>.
        /// </summary>
        public static DitaText AW_HebeanlageDruckleitungFehlerhaft()
        {
            // Parameterless. The HTML hint repeats the rule with slightly different wording and
            // adds a second sentence that the short text lacks: a connection without a height
            // offset is not allowed.
            return new DitaText("Tlakové potrubí zvedacího systému musí být vedeno nad úrovní zpětného toku.",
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
        <p class=""p"">{$"Tlakové potrubí zvedací jednotky musí být vedeno nad úrovní zpětného toku. Připojení bez výškového posunu není povoleno."}</p>
    </div>
  </body>
</html>",
                "AW_HebeanlageDruckleitungFehlerhaft");
        }

        /// <summary>
        /// K součásti zvedací jednotky <b>nejsou připojeny</b> žádné odvodňovací předměty.
        /// </summary>
        public static DitaText AW_HebeAnlageNichtKomplettAngeschlossen()
        {
            // Constant output. The short text states that nothing is connected, and the HTML hint
            // tells the user that these objects are required for the calculation and that the pipe
            // network must be completed.
            return new DitaText("K součásti zvedací jednotky nejsou připojeny žádné odvodňovací předměty.",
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
        <p class=""p"">{$"Odvodňovací objekty připojené ke zvedací jednotce kanalizace jsou pro výpočet povinné. Doplňte potrubní síť."}</p>
    </div>
  </body>
</html>",
"AW_HebeAnlageNichtKomplettAngeschlossen");
        }

        /// <summary>
        /// Zvedací jednotka je vhodná <b>pouze pro omezené použití</b> v souladu s normou DIN EN 12050-3, protože požadovaný využitelný objem {0} není k dispozici (max. využitelný objem = {1}). [DIN EN 12056-4 | odst. 6.3]
        /// </summary>
        public static DitaText AW_HebeanlageNutzvolumen(string volumenDruckleitung, string nutzvolumenProdukt)
        {
            // The summary's {0} and {1} correspond, in that order, to volumenDruckleitung and
            // nutzvolumenProdukt. With "12 l" and "10 l" the short text reads "...využitelný objem
            // 12 l není k dispozici. (max. využitelný objem = 10 l). [DIN EN 12056-4 | odst.
            // 6.3]". The HTML hint uses neither parameter and only asks the user to check the
            // pressure line or the chosen unit.
            return new DitaText($"Zvedací jednotka je vhodná pouze pro omezené použití v souladu s normou DIN EN 12050-3, protože požadovaný využitelný objem {volumenDruckleitung} není k dispozici. (max. využitelný objem = {nutzvolumenProdukt}). [DIN EN 12056-4 | odst. 6.3]",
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
        <p class=""p"">{$"Zkontrolujte tlakové vedení nebo zvolenou zvedací jednotku."}</p>
    </div>
  </body>
</html>",
"AW_HebeanlageNutzvolumen");
        }

        /// <summary>
        /// Na stránkách {0} nemůže trvale převádět příchozí objemový tok.
        /// </summary>
        public static DitaText AW_HebeanlageZuKlein(string symbolname)
        {
            // symbolname appears only in the short text, directly after "Na stránkách". The HTML
            // hint is fixed and asks the user to choose a different product, so it reads the same
            // for every symbol.
            return new DitaText($"Na stránkách {symbolname} nemůže trvale převádět příchozí objemový tok.",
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
        <p class=""p"">{$"Zvolte jiný výrobek s odpovídajícími vlastnostmi."}</p>
    </div>
  </body>
</html>",
"AW_HebeanlageZuKlein");
        }

        /// <summary>
        /// Skutečná rychlost proudění v <b>úseku {0} je menší než cílová rychlost proudění v úseku {1}</b>. [DIN 1986-100 | odst. 14.3.2]
        /// </summary>
        public static DitaText AW_IstKleinerSollFliessgeschw(string istFließgeschw, string sollFließgeschw)
        {
            // Both values are interpolated twice, once in the short text and once in the HTML
            // paragraph. Only the short text carries the DIN citation. The method only formats the
            // strings and does not compare them. For example, "0,5 m/s" and "0,7 m/s" produce
            // "...v úseku 0,5 m/s je menší než cílová rychlost proudění v úseku 0,7 m/s." in both
            // outputs.
            return new DitaText($"Skutečná rychlost proudění v úseku {istFließgeschw} je menší než cílová rychlost proudění v úseku {sollFließgeschw}. [DIN 1986-100 | odst. 14.3.2]",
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
        <p class=""p"">{$"Skutečná rychlost proudění v úseku {istFließgeschw} je menší než cílová rychlost proudění v úseku {sollFließgeschw}."}</p>
    </div>
  </body>
</html>",
"AW_IstKleinerSollFliessgeschw");
        }

        /// <summary>
        /// Skutečný objemový průtok <b>dílčího úseku {0} je menší než požadovaný cílový objemový průtok {1}</b>. [DIN 1986-100 | odst. 14.3.4]
        /// </summary>
        public static DitaText AW_IstKleinerSollVolumenstrom(string istVolumenstrom, string sollVolumenstrom)
        {
            // Follows the same pattern as AW_IstKleinerSollFliessgeschw: both values appear in the
            // short text and the HTML paragraph, and only the short text cites the standard. With
            // "1,2 l/s" and "1,5 l/s", both outputs read "...dílčího úseku 1,2 l/s je menší než
            // požadovaný cílový objemový průtok 1,5 l/s".
            return new DitaText($"Skutečný objemový průtok dílčího úseku {istVolumenstrom} je menší než požadovaný cílový objemový průtok {sollVolumenstrom}. [DIN 1986-100 | odst. 14.3.4]",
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
        <p class=""p"">{$"Skutečný objemový průtok dílčího úseku {istVolumenstrom} je menší než požadovaný cílový objemový průtok {sollVolumenstrom}."}</p>
    </div>
  </body>
</html>",
"AW_IstKleinerSollVolumenstrom");
        }

        /// <summary>
        /// Cesta toku může obsahovat <b>pouze jedno připojení kanálu</b>.
        /// </summary>
        public static DitaText AW_JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            // Parameterless, and the short text and the HTML paragraph are the same sentence.
            // Changing the wording therefore means editing both literals to keep them consistent.
            return new DitaText("Cesta toku může obsahovat pouze jedno připojení kanálu.",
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
        <p class=""p"">{$"Cesta toku může obsahovat pouze jedno připojení kanálu."}</p>
    </div>
  </body>
</html>",
            "AW_JederFliesswegMussGenauEinStartbauteilEnthalten");
        }

        /// <summary>
        /// Ve jmenovité šířce úseku DN <b>není</b> k dispozici žádný střešní vývod. {0} je k dispozici. Místo toho byl navržen výrobek v DN {1} byl navržen místo něj.
        /// </summary>
        public static DitaText AW_KeinDachablaufInTeilstreckenNennweite(string teilsteckenNennweite, string dachablaufNennweite)
        {
            // teilsteckenNennweite is inserted after the first sentence and dachablaufNennweite
            // after "v DN". For example, "100" and "125" give "...žádný střešní vývod. 100 je k
            // dispozici. Místo toho byl navržen výrobek v DN 125 byl navržen místo něj.". The HTML
            // hint uses neither value.
            return new DitaText($"Ve jmenovité šířce úseku DN není k dispozici žádný střešní vývod. {teilsteckenNennweite} je k dispozici. Místo toho byl navržen výrobek v DN {dachablaufNennweite} byl navržen místo něj.",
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
        <p class=""p"">{$"Zkontrolujte jmenovité šířky dostupných výrobků střešních vývodů a jmenovitou šířku příslušného průřezu."}</p>
    </div>
  </body>
</html>",
"AW_KeinDachablaufInTeilstreckenNennweite");
        }

        /// <summary>
        /// Zvolená <b>řada výrobků není vhodná pro odpadní vody obsahující fekálie</b>.
        /// </summary>
        public static DitaText AW_KeineFaekalienHebeanlageInProduktfolge()
        {
            // Constant output. The HTML hint asks for a different product sequence whose lifting
            // units are suitable for wastewater containing faeces.
            return new DitaText("Zvolená řada výrobků není vhodná pro odpadní vody obsahující fekálie.",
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
        <p class=""p"">{$"Zvolte prosím jinou sekvenci výrobků se zvedacími jednotkami, které jsou vhodné pro odpadní vody obsahující fekálie."}</p>
    </div>
  </body>
</html>",
"AW_KeineFaekalienHebeanlageInProduktfolge");
        }

        /// <summary>
        /// V potrubní síti {0} z {1} Sběrné potrubí zatím <b>nebylo upraveno</b>.
        /// </summary>
        public static DitaText AW_KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            // Both counts are passed as strings and inserted as given, with no comparison between
            // them. "3" and "10" produce "V potrubní síti 3 z 10 Sběrné potrubí zatím nebylo
            // upraveno.". The hint asks the user to edit the sections of the flow paths.
            return new DitaText($"V potrubní síti {uneditedTsAnzahl} z {allTsAnzahl} Sběrné potrubí zatím nebylo upraveno.",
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
        <p class=""p"">{$"Upravte prosím úseky průtokových cest."}</p>
    </div>
  </body>
</html>",
"AW_KeineFestgelegteTeilstreckenLaenge");
        }

        /// <summary>
        /// <b>Není stanovena žádná dotace</b> dešťové vody pro dimenzování střešních svodů.
        /// </summary>
        public static DitaText AW_KeineRegenspendeDachAblaeufe()
        {
            // Constant output. The HTML hint is the same sentence as in
            // AW_KeineRegenspendeHofAblaeufe. Only the short text tells the two cases apart, roof
            // drains here and yard gullies there.
            return new DitaText("Pro dimenzování střešních svodů není stanovena žádná dotace dešťové vody.",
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
        <p class=""p"">{$"V možnostech zadejte dotaci na dešťovou vodu."}</p>
    </div>
  </body>
</html>",
"AW_KeineRegenspendeDachAblaeufe");
        }

        /// <summary>
        /// <b>Není stanovena žádná dotace</b> dešťové vody pro dimenzování dvorních vpustí.
        /// </summary>
        public static DitaText AW_KeineRegenspendeHofAblaeufe()
        {
            // Shares its HTML hint word for word with AW_KeineRegenspendeDachAblaeufe. The short
            // text names yard gullies instead of roof drains.
            return new DitaText("Pro dimenzování dvorních vpustí není stanovena žádná dotace na dešťovou vodu.",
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
        <p class=""p"">{$"V možnostech zadejte dotaci na dešťovou vodu."}</p>
    </div>
  </body>
</html>",
"AW_KeineRegenspendeHofAblaeufe");
        }

        /// <summary>
        /// Pro výpočet plochy pro zadržování dešťové vody {0}/{1} srážek chybí specifikace vydatnosti srážek. Doba návratnosti: {2} Roky.
        /// </summary>
        public static DitaText AW_KeineRegenspendeRRR(string anzahlFehlend, string gesamtAnzahl, string jährlichkeit)
        {
            // Three parameters fill the short text in order. "2", "5" and "100" give "...dešťové
            // vody 2/5 srážek chybí specifikace vydatnosti srážek. Doba návratnosti: 100 Roky.".
            // The word after the return period is literal, so its grammatical form does not change
            // with the number. The HTML hint is fixed.
            return new DitaText($"Pro výpočet plochy pro zadržování dešťové vody {anzahlFehlend}/{gesamtAnzahl} srážek chybí specifikace vydatnosti srážek. Doba návratnosti: {jährlichkeit} Roky.",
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
        <p class=""p"">{$"Chybějící výnosy srážek zadejte v možnostech."}</p>
    </div>
  </body>
</html>",
"AW_KeineRegenspendeRRR");
        }

        /// <summary>
        /// U svodových trubek <b>není k dispozici souvislá jmenovitá šířka</b>. Byly stanoveny následující jmenovité šířky: {0}.
        /// </summary>
        public static DitaText AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten(string festgelegteNennweiten)
        {
            // festgelegteNennweiten is a single string, so a set of widths must already be joined
            // by the caller. Passing "DN 100, DN 125" puts that text after the colon, followed by
            // the literal period. The hint asks the user to check the pipe product sequence and
            // the schematic.
            return new DitaText($"U svodových trubek není k dispozici souvislá jmenovitá šířka. Byly stanoveny následující jmenovité šířky: {festgelegteNennweiten}.",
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
        <p class=""p"">{$"Zkontrolujte prosím pořadí výrobků trubek a schéma pro specifikované jmenovité šířky."}</p>
    </div>
  </body>
</html>",
"AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten");
        }

        /// <summary>
        /// <b>Není k dispozici žádné potrubí, které by splňovalo podmínku spuštění tlakového odvodnění</b>. Platí také pro vybrané potrubí v DN {0}. [DIN 1986-100 | odst. 14.3.5]
        /// </summary>
        public static DitaText AW_KeinRohrGenuegtAnlaufbedingung(string Rohrnennweite)
        {
            // Rohrnennweite is interpolated into both the short text and the HTML paragraph. As
            // elsewhere, only the short text ends with the bracketed DIN reference. For "150",
            // both outputs end their main sentence with "vybrané potrubí v DN 150".
            return new DitaText($"Není k dispozici žádné potrubí, které by splňovalo podmínku spuštění tlakového odvodnění. Platí také pro vybrané potrubí v DN {Rohrnennweite}. [DIN 1986-100 | odst. 14.3.5]",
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
        <p class=""p"">{$"Není k dispozici žádné potrubí, které by splňovalo podmínku spuštění tlakového odvodnění. Platí také pro vybrané potrubí v DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>",
            "AW_KeinRohrGenuegtAnlaufbedingung");
        }

        /// <summary>
        /// <b>Není k dispozici potrubí</b> o <b>jmenovitém průměru rovném jmenovitému průměru</b> DN {0} střešního odtoku.
        /// </summary>
        public static DitaText AW_KeinRohrGleichDachablauf(string bauteilNennweite)
        {
            // bauteilNennweite appears only in the short text. The HTML hint states the underlying
            // rule for a roof drain with a horizontal outlet: the section's nominal width must
            // equal the drain's nominal width.
            return new DitaText($"Není k dispozici potrubí o jmenovitém průměru rovném jmenovitému průměru DN {bauteilNennweite} střešního odtoku.",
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
        <p class=""p"">{$"Jmenovitá šířka úseku na střešním vývodu s vodorovným vyústěním musí být shodná se jmenovitou šířkou střešního vývodu."}</p>
    </div>
  </body>
</html>",
            "AW_KeinRohrGleichDachablauf");
        }

        /// <summary>
        /// V rozměrové tabulce <b>není</b> k dispozici žádná <b>trubka</b>.
        /// </summary>
        public static DitaText AW_KeinRohrInBemessungstabellenGroesse()
        {
            // Parameterless, and the same sentence is used as both the short text and the HTML
            // paragraph, so every call returns identical content.
            return new DitaText("V rozměrové tabulce není k dispozici žádná trubka.",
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
        <p class=""p"">{$"V rozměrové tabulce není k dispozici žádná trubka."}</p>
    </div>
  </body>
</html>",
            "AW_KeinRohrInBemessungstabellenGroesse");
        }

        /// <summary>
        /// Není k dispozici potrubí s <b>menším jmenovitým průměrem, než je jmenovitý průměr</b> DN {0} střešního odtoku.
        /// </summary>
        public static DitaText AW_KeinRohrKleinerGleichDachablauf(string bauteilNennweite)
        {
            // Counterpart to AW_KeinRohrGleichDachablauf, for a roof drain with a vertical outlet.
            // Here the hint states that the section's nominal width must be less than or equal to
            // the drain's. bauteilNennweite appears only in the short text.
            return new DitaText($"Není k dispozici potrubí s menším jmenovitým průměrem, než je jmenovitý průměr DN {bauteilNennweite} střešního odtoku.",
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
        <p class=""p"">{$"Jmenovitý průměr úseku na střešním vývodu se svislým vyústěním musí být menší nebo roven jmenovitému průměru střešního vývodu."}</p>
    </div>
  </body>
</html>",
            "AW_KeinRohrKleinerGleichDachablauf");
        }

        /// <summary>
        /// Žádné potrubí o jmenovitém průměru >= DN {0} k dispozici. Pokračujte s potrubím v DN {1}. [DIN 1986-100 | odst. 14.3.2]
        /// </summary>
        public static DitaText AW_KeinRohrMitNennweiteGroßGenug(string mindestNennweite, string rohrNennweite)
        {
            // mindestNennweite is the required minimum and rohrNennweite is the width actually
            // used. "125" and "100" give "Žádné potrubí o jmenovitém průměru >= DN 125 k
            // dispozici. Pokračujte s potrubím v DN 100.". The HTML paragraph repeats this without
            // the citation. The ">=" is literal text in both strings.
            return new DitaText($"Žádné potrubí o jmenovitém průměru >= DN {mindestNennweite} k dispozici. Pokračujte s potrubím v DN {rohrNennweite}. [DIN 1986-100 | odst. 14.3.2]",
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
        <p class=""p"">{$"Žádné potrubí o jmenovitém průměru >= DN {mindestNennweite} k dispozici. Pokračujte s potrubím v DN {rohrNennweite}."}</p>
    </div>
  </body>
</html>",
            "AW_KeinRohrMitNennweiteGroßGenug");
        }

        /// <summary>
        /// Tlakové <b>odvodňovací potrubí se zohledňuje</b> pouze v případě, že je držitelem příslušného povolení.
        /// </summary>
        public static DitaText AW_LizenzFür_DR_fehlt()
        {
            // The $ prefix on a string with no holes produces the same value as a plain literal.
            // The short text and the HTML paragraph are identical. AW_LizenzFür_VAC_fehlt follows
            // the same shape for vacuum drainage.
            return new DitaText($"Tlakové odvodňovací potrubí se zohledňuje pouze v případě, že je držitelem příslušného povolení.",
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
        <p class=""p"">{$"Tlakové odvodňovací potrubí se zohledňuje pouze v případě, že je držitelem příslušného povolení."}</p>
    </div>
  </body>
</html>",
            "AW_LizenzFür_DR_fehlt");
        }

        /// <summary>
        /// Vakuové drenážní potrubí se zohledňuje pouze v případě, že je držitelem příslušného povolení.
        /// </summary>
        public static DitaText AW_LizenzFür_VAC_fehlt()
        {
            // Same structure as AW_LizenzFür_DR_fehlt, with identical short and HTML texts. Only
            // the subject of the sentence differs.
            return new DitaText($"Vakuové drenážní potrubí se zohledňuje pouze v případě, že je držitelem příslušného povolení.",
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
        <p class=""p"">{$"Vakuové drenážní potrubí se zohledňuje pouze v případě, že je držitelem příslušného povolení."}</p>
    </div>
  </body>
</html>",
            "AW_LizenzFür_VAC_fehlt");
        }

        /// <summary>
        /// <b>Průhyby</b> větracích potrubí musí být navrženy pod úhlem <b>45°</b>. [DIN 1986-100 | odst. 6.5.1]
        /// </summary>
        public static DitaText AW_Lueftungsumlenkung()
        {
            // Shares both the DIN reference and the HTML hint with AW_LueftungszusammenFuehrungen.
            // Only the first word of the short text tells the two messages apart.
            return new DitaText("Průhyby větracích potrubí musí být navrženy pod úhlem 45°. [DIN 1986-100 | odst. 6.5.1]",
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
        <p class=""p"">{$"Zkontrolujte návrh potrubní sítě."}</p>
    </div>
  </body>
</html>",
"AW_Lueftungsumlenkung");
        }

        /// <summary>
        /// <b>Spoje</b> větracích potrubí musí být navrženy pod úhlem <b>45°</b>. [DIN 1986-100 | odst. 6.5.1]
        /// </summary>
        public static DitaText AW_LueftungszusammenFuehrungen()
        {
            // Differs from AW_Lueftungsumlenkung only in the first word of the short text and in
            // the key. The citation and the hint are the same.
            return new DitaText("Spoje větracích potrubí musí být navrženy pod úhlem 45°. [DIN 1986-100 | odst. 6.5.1]",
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
        <p class=""p"">{$"Zkontrolujte návrh potrubní sítě."}</p>
    </div>
  </body>
</html>",
"AW_LueftungszusammenFuehrungen");
        }

        /// <summary>
        /// Není dovoleno připojovat větrání <b>zvedacích jednotek</b> ke <b>svodovým trubkám</b>. [DIN 1986-100 | odst. 6.5.3]
        /// </summary>
        public static DitaText AW_LüftungHebeanlage()
        {
            // The short text states the prohibition with its DIN reference. The HTML hint names
            // the allowed alternatives: the vent line of lifting units may join main or secondary
            // vent pipes, but not a downpipe.
            return new DitaText("Není dovoleno připojovat větrání zvedacích jednotek ke svodovým trubkám. [DIN 1986-100 | odst. 6.5.3]",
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
        <p class=""p"">{$"Větrací potrubí zvedacích jednotek může být připojeno k hlavnímu i vedlejšímu větracímu potrubí, nikoli však ke svodovému potrubí."}</p>
    </div>
  </body>
</html>",
"AW_LüftungHebeanlage");
        }

        /// <summary>
        /// Průtoková trasa <b>může obsahovat maximálně 1 odvodňovací objekt</b>.
        /// </summary>
        public static DitaText AW_MehrAls1EntwaesserungsObjekt()
        {
            // The limit of one drainage object is literal text in the message. The HTML hint only
            // points the user to the related section, so the method adds no detail about the path
            // itself.
            return new DitaText("Průtoková trasa může obsahovat maximálně 1 odvodňovací objekt.",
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
        <p class=""p"">{$"Podívejte se do souvisejícího oddílu."}</p>
    </div>
  </body>
</html>",
            "AW_MehrAls1EntwaesserungsObjekt");
        }
    }
}
