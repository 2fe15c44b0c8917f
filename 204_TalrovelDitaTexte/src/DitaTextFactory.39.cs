/*
 * Builds Czech-language user messages as DitaText values, with one static factory method per
 * message kind. Each method runs string.Format over its string arguments to make a one-line title,
 * and places a paragraph inside a fixed HTML page that links commonltr.css and sets an inline body
 * font. It then hands the title, the page and its own name (taken with nameof) to the DitaText
 * constructor. The methods share no state, need no call order and do no checks or arithmetic:
 * numbers and paths arrive as ready-made strings and are copied into the text as given.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a disallowed combination of outlet ventilation duct types; the caller passes the
        /// types already joined into one string.
        /// </summary>
        public static DitaText
        UnzulaessigeKombinationLtTypen(string teilstreckenTypListe)
        {
            // The outer $"{...}" only wraps the string.Format result, so titel is that text; {0}
            // becomes teilstreckenTypListe, and a null argument is written as an empty string,
            // e.g. "A, B" gives a title ending in ": A, B".
            var titel = $"{string.Format("Nepovolená kombinace výstupních větracích kanálů: {0}", teilstreckenTypListe)}";
            // In this verbatim interpolated string, "" yields one literal quote and {{ }} yield
            // literal braces for the CSS rule, while a single brace opens an interpolation hole;
            // the text begins with a line break before <html>.
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Ujistěte se, že se jedná o povolenou kombinaci výstupních větracích kanálů.", teilstreckenTypListe)}"}</p>
    </div>
  </body>
</html>";

            // nameof yields the string "UnzulaessigeKombinationLtTypen" at compile time, so the
            // key handed to DitaText follows any rename of the method.
            return new DitaText(titel, text, nameof(UnzulaessigeKombinationLtTypen));
        }
        /// <summary>
        /// Reports a disallowed mix of ventilation and waste water pipe types, built the same way
        /// as the method above.
        /// </summary>
        public static DitaText
        UnzulaessigeKombinationLtWw(string teilstreckenTypListe)
        {
            // Only the title shows the list: the single {0} is replaced by teilstreckenTypListe.
            var titel = $"{string.Format("Nepřípustná kombinace typů větracích a odpadních potrubí: {0}", teilstreckenTypListe)}";
            // The HTML head here is the same as in every other method of the class; only the
            // paragraph inside the hole differs.
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Ujistěte se, že se jedná o přípustnou kombinaci typů větracího a odpadního potrubí.", teilstreckenTypListe)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(UnzulaessigeKombinationLtWw));
        }
        /// <summary>
        /// Reports a disallowed combination of waste water section types from a preformatted type
        /// list.
        /// </summary>
        public static DitaText
        UnzulaessigeKombinationVonAwTeilstrecken(string teilstreckenTypListe)
        {
            // Example: teilstreckenTypListe "X, Y" yields a title ending in ": X, Y".
            var titel = $"{string.Format("Nepřípustná kombinace typů odpadního potrubí: {0}", teilstreckenTypListe)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Ujistěte se, že se jedná o povolenou kombinaci typů potrubí pro větrání a odpadní vodu.", teilstreckenTypListe)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(UnzulaessigeKombinationVonAwTeilstrecken));
        }
        /// <summary>
        /// Reports a change of medium inside one component, naming both media, the flow path
        /// medium, two sub-components and the component.
        /// </summary>
        public static DitaText
        UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(string Medium1, string Medium2, string FliesswegMedium, string Einbauteil1, string Einbauteil2, string Bauteil)
        {
            // Arguments fill {0} to {5} in declaration order: Medium1, Medium2, FliesswegMedium,
            // Einbauteil1, Einbauteil2, Bauteil; e.g. FliesswegMedium "W" produces "v rámci
            // W-dráha toku". The format string uses exactly six placeholders, matching the six
            // arguments.
            var titel = $"{string.Format("Neoprávněná změna média z {0} na {1} v rámci {2}-dráha toku z dílčí složky {3} na {4} ze součásti {5}.", Medium1, Medium2, FliesswegMedium, Einbauteil1, Einbauteil2, Bauteil)}";
            // The paragraph repeats the same format call, so the body text equals the title text.
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Neoprávněná změna média z {0} na {1} v rámci {2}-dráha toku z dílčí složky {3} na {4} ze součásti {5}.", Medium1, Medium2, FliesswegMedium, Einbauteil1, Einbauteil2, Bauteil)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(UnzulaessigerWechselDesMediumsInnerhalbVonBauteil));
        }
        /// <summary>
        /// Same kind of message as the method above, but for a medium change along a flow path
        /// between two components rather than inside one.
        /// </summary>
        public static DitaText
        UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(string Medium1, string Medium2, string FliesswegMedium, string Bauteil1, string Bauteil2)
        {
            // Five placeholders map to Medium1, Medium2, FliesswegMedium, Bauteil1 and Bauteil2;
            // Bauteil1 and Bauteil2 end the sentence joined by "a".
            var titel = $"{string.Format("Neoprávněná změna média z {0} na {1} v rámci {2}-průtoku mezi součástmi {3} a {4}.", Medium1, Medium2, FliesswegMedium, Bauteil1, Bauteil2)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Neoprávněná změna média z {0} na {1} v rámci {2}-průtoku mezi součástmi {3} a {4}.", Medium1, Medium2, FliesswegMedium, Bauteil1, Bauteil2)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg));
        }
        /// <summary>
        /// Reports that the section type taken from the drawing may not be replaced by the type the
        /// user set.
        /// </summary>
        public static DitaText
        UnzulaessigeTeilstreckenTypFestlegung(string teilstreckenTypAusZeichnung, string festgelegteTeilstreckenTyp)
        {
            // {0} receives teilstreckenTypAusZeichnung and {1} festgelegteTeilstreckenTyp; the
            // apostrophes around them are literal text.
            var titel = $"{string.Format("Není povoleno měnit typ sekce z{0}' na '{1}' není povoleno.", teilstreckenTypAusZeichnung, festgelegteTeilstreckenTyp)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Není povoleno měnit typ sekce z{0}' na '{1}' není povoleno.", teilstreckenTypAusZeichnung, festgelegteTeilstreckenTyp)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(UnzulaessigeTeilstreckenTypFestlegung));
        }
        /// <summary>
        /// Reports that a diaphragm expansion vessel product misses a requirement, listing its
        /// nominal volume and maximum pressure next to the required values.
        /// </summary>
        public static DitaText
        UnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck)
        {
            // The ">=" signs are literal text, not a comparison made here: ("50 l", "35 l", "3
            // bar", "3 bar") yields "Jmenovitý objem 50 l >= 35 l a maximální tlak 3 bar >= 3 bar
            // pojistného ventilu."
            var titel = $"{string.Format("Výrobek s membránovou expanzní nádobou nesplňuje všechny požadavky: Jmenovitý objem {0} >= {1} a maximální tlak {2} >= {3} pojistného ventilu.", produktNennvolumen, mindestNennVolumen, produktMaxDruck, sicherheitsVentilMaxDruck)}";
            // The body repeats the title sentence word for word through an identical format call.
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Výrobek s membránovou expanzní nádobou nesplňuje všechny požadavky: Jmenovitý objem {0} >= {1} a maximální tlak {2} >= {3} pojistného ventilu.", produktNennvolumen, mindestNennVolumen, produktMaxDruck, sicherheitsVentilMaxDruck)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(UnzureichendesMagProdukt));
        }
        /// <summary>
        /// Reports that the flow temperature set on a consumer differs from the system flow
        /// temperature at its inlet.
        /// </summary>
        public static DitaText
        VerbraucherVorlaufTemperaturWeichtAb(string festgelegteVorlaufTemperatur, string systemVorlaufTemperatur)
        {
            // {0} is the set temperature and {1} the system temperature, both inserted as given.
            var titel = $"{string.Format("Specifikovaná teplota průtoku {0} spotřebiče se odchyluje od teploty {1} na vstupu spotřebiče.", festgelegteVorlaufTemperatur, systemVorlaufTemperatur)}";
            // The paragraph holds an HTML <ul> list written as a multi-line verbatim string inside
            // the hole, so the list's line breaks become part of the page.
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format(@"Zkontrolujte     <ul>
  <li>teploty na generátoru tepla nebo chladu, směšovači a spotřebiči.</li>
  <li>typ spínání</li>
</ul>", festgelegteVorlaufTemperatur, systemVorlaufTemperatur)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(VerbraucherVorlaufTemperaturWeichtAb));
        }
        /// <summary>
        /// Reports a pipe length outside an acceptable range; all three lengths arrive as strings
        /// and no range check happens here.
        /// </summary>
        public static DitaText
        VerdaechtigeRohrlaenge(string tatsaechliche_Rohrlaenge_in_Metern, string minimale_Rohrlaenge_in_Millimetern, string maximale_Rohrlaenge_in_Metern)
        {
            // Arguments map in order to {0} actual length, {1} lower bound and {2} upper bound;
            // e.g. ("0.001", "10", "100") produces "Podezřelá délka potrubí: 0.001. OK jsou délky
            // od 10 na 100."
            var titel = $"{string.Format("Podezřelá délka potrubí: {0}. OK jsou délky od {1} na {2}.", tatsaechliche_Rohrlaenge_in_Metern, minimale_Rohrlaenge_in_Millimetern, maximale_Rohrlaenge_in_Metern)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Podezřelá délka potrubí: {0}. OK jsou délky od {1} na {2}.", tatsaechliche_Rohrlaenge_in_Metern, minimale_Rohrlaenge_in_Millimetern, maximale_Rohrlaenge_in_Metern)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(VerdaechtigeRohrlaenge));
        }
        /// <summary>
        /// Reports too little available pressure per metre on the least favourable flow path and
        /// lists the quantities that make up that pressure.
        /// </summary>
        public static DitaText
        VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein(
        string minimalerDruckProMeter,
        string druckstufe,
        string druckProMeter,
        string eingangsDruck,
        string geodätischerDruckverlust,
        string apparateDruckverlust,
        string mindestFließdruck,
        string verfügbarerDruck,
        string fließwegLänge
        )
        {
            // Arguments go into string.Format in declaration order, so {0} is
            // minimalerDruckProMeter, {1} druckstufe and {2} druckProMeter; the title uses only
            // these three.
            var titel = $"{string.Format("Dostupný tlak v nejnepříznivější cestě proudění by měl být větší než {0} pokud je to možné. V tlakovém stupni{1}' je to {2}.", minimalerDruckProMeter, druckstufe, druckProMeter, eingangsDruck, geodätischerDruckverlust, apparateDruckverlust, mindestFließdruck, verfügbarerDruck, fließwegLänge)}";
            // The body uses indices {3} to {8}: input pressure, geodetic loss, apparatus loss,
            // minimum flow pressure, available pressure and path length, laid out as input minus
            // the three losses equals available pressure. Example: eingangsDruck "4.0 bar" fills
            // the first list item. The sum shown is just text; nothing is computed. A second list
            // then names remedies.
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format(@"<b>Podrobnosti o průtokové cestě:</b><ul>
  <li>Vstupní tlak: {3}</li>
  <li>- geodetická tlaková ztráta: {4}</li>
  <li>- Tlaková ztráta přístroje: {5}</li>
  <li>- Minimální průtočný tlak: {6}</li>
  <li>= dostupný tlak: {7}</li>
  <li>Délka průtočné cesty: {8}</li>
</ul><b>Possible solutions:</b><ul>
  <li>Zkontrolujte minimální přívodní tlak pmin(V)</li>
  <li>Zkontrolujte délku průtočné cesty (v případě potřeby upravte délky dílčích úseků podle skutečnosti).</li>
  <li>Změňte geometrii potrubní sítě (upřednostněte centrální přívod do struktury potrubní sítě)</li>
  <li>Snížit požadavek na minimální průtočný tlak v hydraulicky nepříznivých odbočkách.</li>
  <li>Zkontrolujte tlakové ztráty přístrojů (vodoměr, filtr, změkčovací systém, průtok - TWE, spínací tlakový rozdíl jednotlivých/skupin TWE).</li>
  <li>Nainstalujte systém zvyšování tlaku (DEA).</li>
</ul>", minimalerDruckProMeter, druckstufe, druckProMeter, eingangsDruck, geodätischerDruckverlust, apparateDruckverlust, mindestFließdruck, verfügbarerDruck, fließwegLänge)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein));
        }
        /// <summary>
        /// Message without arguments, raised when no matching product gives the consumer's volume
        /// flow.
        /// </summary>
        public static DitaText
VolumenstromUnbekannt()
        {
            // With no arguments string.Format returns the format unchanged, because it holds no
            // placeholders or escaped braces; a stray brace in it would throw FormatException.
            var titel = $"{string.Format("Objemový tok spotřebiče není znám, protože nebyl nalezen žádný vhodný výrobek.")}";
            // Here the hole holds a plain string literal, so the paragraph repeats the title
            // sentence without a format call.
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{"Objemový tok spotřebiče není znám, protože nebyl nalezen žádný vhodný výrobek."}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(VolumenstromUnbekannt));
        }
        /// <summary>
        /// Reports that the apartment transfer station passed as bauteil has no kvs value.
        /// </summary>
        public static DitaText
        WohnungsUebergabeStationOhneKvWert(string bauteil)
        {
            // The component name appears in single quotes, e.g. "WUS 1" gives "Pro 'WUS 1' chybí
            // hodnota kvs."
            var titel = $"{string.Format("Pro '{0}' chybí hodnota kvs.", bauteil)}";
            // The paragraph asks for the kvs value to be entered and does not show the component
            // name.
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Zadejte hodnotu kvs domovské předávací stanice.", bauteil)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(WohnungsUebergabeStationOhneKvWert));
        }
        /// <summary>
        /// Reports a block that could not be inserted into the drawing, identified by its file
        /// path.
        /// </summary>
        public static DitaText
        XREF_BlockNichtEinfuegbar(string xrefFilePath)
        {
            // The path is inserted without quoting or shortening, so a long path makes the title
            // long.
            var titel = $"{string.Format("Blok {0} nebylo možné vložit do výkresu.", xrefFilePath)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Zkontrolujte neplatný blok.", xrefFilePath)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(XREF_BlockNichtEinfuegbar));
        }
        /// <summary>
        /// Message without arguments for a drawing that already contains floor frames.
        /// </summary>
        public static DitaText
XREF_EtagenRahmenVorhanden()
        {
            // The title states the precondition that floor frames can only be generated in a
            // drawing without any; the body asks the user to remove the existing ones.
            var titel = $"{string.Format("Rámy podlah lze vygenerovat pouze ve výkresu bez rámů podlah.")}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{"Odstraňte stávající podlahové rámy."}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(XREF_EtagenRahmenVorhanden));
        }
        /// <summary>
        /// Reports an external reference that could not be updated, named by its file path.
        /// </summary>
        public static DitaText
        XREF_ExterneReferenzNichtAktualisierbar(string xRefFilePath)
        {
            // {0} receives xRefFilePath as written by the caller.
            var titel = $"{string.Format("Externí reference {0} nebylo možné aktualizovat.", xRefFilePath)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Zkontrolujte neplatný odkaz.", xRefFilePath)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(XREF_ExterneReferenzNichtAktualisierbar));
        }
        /// <summary>
        /// Reports an external reference that could not be inserted into the drawing; the body text
        /// is the same as in the update case above.
        /// </summary>
        public static DitaText
        XREF_ExterneReferenzNichtEinfuegbar(string xrefFilePath)
        {
            // Only the verb differs from the update message; the path again fills {0}.
            var titel = $"{string.Format("Externí reference {0} nebylo možné vložit do výkresu.", xrefFilePath)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Zkontrolujte neplatný odkaz.", xrefFilePath)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(XREF_ExterneReferenzNichtEinfuegbar));
        }
        /// <summary>
        /// Reports a referenced drawing that could not be read.
        /// </summary>
        public static DitaText
        XREF_ExterneReferenzUngueltig(string xRefFilePath)
        {
            // The file path fills {0} directly after "Kresba".
            var titel = $"{string.Format("Kresba {0} nebylo možné přečíst.", xRefFilePath)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Zkontrolujte neplatný odkaz.", xRefFilePath)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(XREF_ExterneReferenzUngueltig));
        }
        /// <summary>
        /// Message without arguments for a drawing that could not be captured.
        /// </summary>
        public static DitaText
ZeichnungKonnteNichtErfasstWerden()
        {
            // Without arguments the format is returned as is; the body below repeats the sentence
            // as a literal.
            var titel = $"{string.Format("Kresbu se nepodařilo zachytit.")}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{"Kresbu se nepodařilo zachytit."}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(ZeichnungKonnteNichtErfasstWerden));
        }
        /// <summary>
        /// Reports that a symbol was updated during drawing conversion and that connections may
        /// need to be linked again.
        /// </summary>
        public static DitaText
        ZeichnungskonvertierungSymbolAktualisiert(string symbolId)
        {
            // symbolId fills {0}, followed by the literal "' byl aktualizován."
            var titel = $"{string.Format("Symbol{0}' byl aktualizován.", symbolId)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Je možné, že bude třeba znovu propojit spoje.", symbolId)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(ZeichnungskonvertierungSymbolAktualisiert));
        }
        /// <summary>
        /// Reports a symbol replaced by another during drawing conversion.
        /// </summary>
        public static DitaText
        ZeichnungskonvertierungSymbolAusgetauscht(string oldSymbolId, string newSymbolId)
        {
            // {0} is the old symbol id and {1} the new one; e.g. ("S1", "S2") ends in "nahrazen
            // symbolem 'S2'."
            var titel = $"{string.Format("Symbol{0}' byl nahrazen symbolem '{1}'.", oldSymbolId, newSymbolId)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Je možné, že bude nutné znovu propojit spoje.", oldSymbolId, newSymbolId)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(ZeichnungskonvertierungSymbolAusgetauscht));
        }
        /// <summary>
        /// Reports that the zeta values of a component cannot be determined for two connection
        /// situations.
        /// </summary>
        public static DitaText
        ZetawerteVonBauteilKoennenNichtErmitteltWerden(string Anschlusssituation1, string Anschlusssituation2, string Bauteil)
        {
            // The two situations are joined by a slash, e.g. ("T1", "T2", "Tee") gives "Hodnoty
            // zeta T1/T2 z" followed by "Tee' nelze určit."
            var titel = $"{string.Format("Hodnoty zeta {0}/{1} z{2}' nelze určit.", Anschlusssituation1, Anschlusssituation2, Bauteil)}";
            // The paragraph is produced by the same format call and equals the title.
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Hodnoty zeta {0}/{1} z{2}' nelze určit.", Anschlusssituation1, Anschlusssituation2, Bauteil)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(ZetawerteVonBauteilKoennenNichtErmitteltWerden));
        }
        /// <summary>
        /// Message without arguments stating that the zeta value of an inline fitting is missing
        /// and the calculation goes on with zeta 0.
        /// </summary>
        public static DitaText
ZetawertFuerDasInlinerFormstueckNichtVerfuegbar()
        {
            // The zeta 0 fallback is only stated in this text; the value itself is set by whatever
            // code raises the message.
            var titel = $"{string.Format("Hodnota zeta pro vložený výlisek není k dispozici. Výpočet pokračuje s hodnotou zeta 0.")}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{"Hodnota zeta pro vložený výlisek není k dispozici. Výpočet pokračuje s hodnotou zeta 0."}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(ZetawertFuerDasInlinerFormstueckNichtVerfuegbar));
        }
        /// <summary>
        /// Reports a nominal size for which the VDI data set has no zeta value for sockets.
        /// </summary>
        public static DitaText
        ZetawertFuerMuffenIstNichtAngegeben(string Nennweite)
        {
            // Nennweite follows "DN ", so "25" yields "DN 25"; the text repeats that the
            // calculation continues with zeta 0.
            var titel = $"{string.Format("Hodnota zeta pro zásuvky/jádra v DN {0} není v datové sadě VDI uvedena. Výpočet pokračuje s hodnotou zeta 0.", Nennweite)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Hodnota zeta pro zásuvky/jádra v DN {0} není v datové sadě VDI uvedena. Výpočet pokračuje s hodnotou zeta 0.", Nennweite)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(ZetawertFuerMuffenIstNichtAngegeben));
        }
        /// <summary>
        /// Reports that the zeta value of an adapter between an incoming and an outgoing pipe
        /// cannot be determined.
        /// </summary>
        public static DitaText
        ZetawertKannNichtErmitteltWerden(string Adapter, string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            // {0} is the adapter, {1} the incoming pipe and {2} the outgoing pipe of the section
            // that follows; each appears in single quotes.
            var titel = $"{string.Format("Zeta hodnota adaptéru '{0}' pro připojení z '{1}' na '{2}' bezprostředně následujícího úseku nelze určit.", Adapter, Eingehendes_Rohr, Abgehendes_Rohr)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Zeta hodnota adaptéru '{0}' pro připojení z '{1}' na '{2}' bezprostředně následujícího úseku nelze určit.", Adapter, Eingehendes_Rohr, Abgehendes_Rohr)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(ZetawertKannNichtErmitteltWerden));
        }
        /// <summary>
        /// Reports that an adapter's zeta value cannot be determined for a branching component.
        /// </summary>
        public static DitaText
        ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(string Adapter, string Verzweigungsbauteil)
        {
            // Adapter fills {0} and Verzweigungsbauteil fills {1}, both quoted.
            var titel = $"{string.Format("Zeta hodnota adaptéru '{0}' pro komponentu '{1}' nelze určit.", Adapter, Verzweigungsbauteil)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Zeta hodnota adaptéru '{0}' pro komponentu '{1}' nelze určit.", Adapter, Verzweigungsbauteil)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden));
        }
        /// <summary>
        /// Single-situation form of the zeta message for two connection situations above.
        /// </summary>
        public static DitaText
        ZetawertVonBauteilKannNichtErmitteltWerden(string Anschlusssituation, string Bauteil)
        {
            // Anschlusssituation fills {0} and Bauteil fills {1}; title and body share the same
            // format.
            var titel = $"{string.Format("Hodnota Zeta {0} z{1}' nelze určit.", Anschlusssituation, Bauteil)}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{string.Format("Hodnota Zeta {0} z{1}' nelze určit.", Anschlusssituation, Bauteil)}"}</p>
    </div>
  </body>
</html>";

            return new DitaText(titel, text, nameof(ZetawertVonBauteilKannNichtErmitteltWerden));
        }
        /// <summary>
        /// Message without arguments for a circulation system that may not be needed.
        /// </summary>
        public static DitaText
ZirkulationsSystemUeberfluessig()
        {
            // The title asks the user to check the surrounding temperature and section lengths;
            // the body adds that the system might be left out.
            var titel = $"{string.Format("Nadbytečný cirkulační systém: zkontrolujte teplotu okolí a délku sekcí.")}";
            var text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{"Zkontrolujte dotčené úseky a jejich okolní teploty. Může být možné se obejít bez cirkulačního systému."}"}</p>
    </div>
  </body>
</html>";

            // As in every method, the third argument is the method name produced by nameof, here
            // "ZirkulationsSystemUeberfluessig".
            return new DitaText(titel, text, nameof(ZirkulationsSystemUeberfluessig));
        }
    }
}
