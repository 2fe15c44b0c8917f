/*
 * Builds Italian user messages for pipe, valve and ventilation design checks, each as a DitaText
 * made from a plain sentence, a full HTML page and a key string. Every method is static and takes
 * only strings, which it splices unchanged into fixed templates, so units and number formatting
 * come from the caller. The third constructor argument is always a literal equal to the method's
 * own name. No fields or shared state exist, so the methods can be called in any order and each
 * call builds a new object.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes the nominal diameter, that pipe's pressure loss and the target loss, and writes
        /// one sentence twice: as the plain text and inside the HTML paragraph. With Nennweite
        /// "25", Druckverlust "12 mbar" and angestrebter_DruckVerlust "10 mbar", both read "...in
        /// DN 25: 12 mbar. Perdita di pressione target: 10 mbar." A null argument interpolates as
        /// an empty string rather than throwing.
        /// </summary>
        public static DitaText KeinPassendesRohrVerfuegbar(string Nennweite,string Druckverlust, string angestrebter_DruckVerlust) { return new DitaText($"Non sono disponibili tubi adatti per la sezione parziale. Perdita di pressione del tubo in DN {Nennweite}: {Druckverlust}. Perdita di pressione target: {angestrebter_DruckVerlust}.",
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
        <p class=""p"">{$"Non sono disponibili tubi adatti per la sezione parziale. Perdita di pressione del tubo in DN {Nennweite}: {Druckverlust}. Perdita di pressione target: {angestrebter_DruckVerlust}."}</p>
    </div>
  </body>
</html>","KeinPassendesRohrVerfuegbar");
        }
        /// <summary>
        /// The page template is a verbatim interpolated string, so attribute quotes are doubled and
        /// the CSS braces are written as {{ and }} to print as literal braces; a single brace there
        /// would open an interpolation hole and fail to compile. The nested $"..." in the paragraph
        /// repeats the plain sentence, so the two must be edited together to stay identical.
        /// </summary>
        public static DitaText KeinPassendesSicherheitsventilGefunden(string WaermeErzeugerLeistung,string AnsprechDruck) { return new DitaText($"Non è stata trovata alcuna valvola di sicurezza in grado di proteggere la potenza del generatore di calore di {WaermeErzeugerLeistung} a una pressione di risposta di {AnsprechDruck}.",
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
        <p class=""p"">{$"Non è stata trovata alcuna valvola di sicurezza in grado di proteggere la potenza del generatore di calore di {WaermeErzeugerLeistung} a una pressione di risposta di {AnsprechDruck}."}</p>
    </div>
  </body>
</html>","KeinPassendesSicherheitsventilGefunden");
        }
        /// <summary>
        /// Both identifiers are wrapped in single quotes inside the sentence, so an empty value
        /// shows up as '' instead of vanishing. With "H1" and "4711" the text ends "...produttore
        /// 'H1' e il numero di articolo '4711'."
        /// </summary>
        public static DitaText KeinProduktFuerHerstellerIdUndArtikelnummerGefunden(string HerstellerId,string Artikelnummer) { return new DitaText($"Non è stato possibile trovare alcun prodotto con l'ID produttore '{HerstellerId}' e il numero di articolo '{Artikelnummer}'.",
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
        <p class=""p"">{$"Non è stato possibile trovare alcun prodotto con l'ID produttore '{HerstellerId}' e il numero di articolo '{Artikelnummer}'."}</p>
    </div>
  </body>
</html>","KeinProduktFuerHerstellerIdUndArtikelnummerGefunden");
        }
        /// <summary>
        /// The link value is inserted without quotes or labels, so whatever string the caller
        /// passes appears directly after "per", followed by the closing full stop.
        /// </summary>
        public static DitaText KeinProduktGefunden(string ProduktLink) { return new DitaText($"Nessun prodotto trovato per {ProduktLink}.",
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
        <p class=""p"">{$"Nessun prodotto trovato per {ProduktLink}."}</p>
    </div>
  </body>
</html>","KeinProduktGefunden");
        }
        /// <summary>
        /// The template already writes "DN " before each value, so a value that itself starts with
        /// DN would print it twice. With Bauteilnennweite "15" and Rohrnennweite "20" the text
        /// names DN 15 as unavailable at the draw-off point and says to continue with DN 20.
        /// </summary>
        public static DitaText KeinRohrVerfuegbarInAnschlussnennweite(string Bauteilnennweite,string Rohrnennweite) { return new DitaText($"Non sono disponibili tubi del diametro nominale DN {Bauteilnennweite} del punto di prelievo. Continuare con un tubo di DN {Rohrnennweite}.",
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
        <p class=""p"">{$"Non sono disponibili tubi del diametro nominale DN {Bauteilnennweite} del punto di prelievo. Continuare con un tubo di DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>","KeinRohrVerfuegbarInAnschlussnennweite");
        }
        /// <summary>
        /// The first argument is the manually fixed diameter that has no pipe, the second the
        /// diameter used instead. Both are strings, so swapping them still compiles but reverses
        /// the meaning: ("32", "40") says DN 32 is missing and work continues in DN 40.
        /// </summary>
        public static DitaText KeinRohrVerfuegbarInManuellFestgelegterNennweite(string festgelegte_Nennweite,string Rohrnennweite) { return new DitaText($"Nessun tubo disponibile nel diametro nominale DN {festgelegte_Nennweite} definito manualmente. Continuare con il tubo in DN {Rohrnennweite}.",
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
        <p class=""p"">{$"Nessun tubo disponibile nel diametro nominale DN {festgelegte_Nennweite} definito manualmente. Continuare con il tubo in DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>","KeinRohrVerfuegbarInManuellFestgelegterNennweite");
        }
        /// <summary>
        /// Takes no values; the plain text only states that the return pipe lacks a backflow
        /// preventer, while the HTML paragraph carries a different sentence saying such a device is
        /// required to avoid wrong circulation.
        /// </summary>
        public static DitaText KeinRueckflussVerhinderer() { return new DitaText($"Non esiste un dispositivo blocca-riflusso nel tubo di ritorno.",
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
        <p class=""p"">{$"Per evitare una circolazione errata, è essenziale prevedere un dispositivo blocca-riflusso nel tubo di ritorno."}</p>
    </div>
  </body>
</html>","KeinRueckflussVerhinderer");
        }
        /// <summary>
        /// Takes no values and uses the same sentence in the plain text and in the HTML paragraph,
        /// so each call yields identical content in a new DitaText.
        /// </summary>
        public static DitaText KeinRuecklaufAnBypass() { return new DitaText($"Il bypass del miscelatore non è collegato a nessuna sezione di ritorno.",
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
        <p class=""p"">{$"Il bypass del miscelatore non è collegato a nessuna sezione di ritorno."}</p>
    </div>
  </body>
</html>","KeinRuecklaufAnBypass");
        }
        /// <summary>
        /// Carries only the response pressure, unlike KeinPassendesSicherheitsventilGefunden above,
        /// which also names the heat generator output; here no valve exists for the pressure at
        /// all.
        /// </summary>
        public static DitaText KeinSicherheitsventilFuerAnsprechdruckGefunden(string AnsprechDruck) { return new DitaText($"Non è disponibile una valvola di sicurezza con una pressione di risposta di {AnsprechDruck}.",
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
        <p class=""p"">{$"Non è disponibile una valvola di sicurezza con una pressione di risposta di {AnsprechDruck}."}</p>
    </div>
  </body>
</html>","KeinSicherheitsventilFuerAnsprechdruckGefunden");
        }
        /// <summary>
        /// The medium name is placed at the end of the sentence before the full stop; with "acqua"
        /// the text says the drawing has no starting component for the liquid acqua.
        /// </summary>
        public static DitaText KeinStartbauteilVorhanden(string Medium) { return new DitaText($"Nel disegno non è presente alcun componente iniziale per il liquido {Medium}.",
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
        <p class=""p"">{$"Nel disegno non è presente alcun componente iniziale per il liquido {Medium}."}</p>
    </div>
  </body>
</html>","KeinStartbauteilVorhanden");
        }
        /// <summary>
        /// Names both the product type and the Kv value that no static regulating valve of that
        /// type covers. With Produkttyp "A" and kvWert "2.5" the text ends "...del tipo A che copra
        /// il valore Kv 2.5."
        /// </summary>
        public static DitaText KeinStatischesRegulierventilVorhanden(string Produkttyp,string kvWert) { return new DitaText($"Non è disponibile una valvola di regolazione statica del tipo {Produkttyp} che copra il valore Kv {kvWert}.",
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
        <p class=""p"">{$"Non è disponibile una valvola di regolazione statica del tipo {Produkttyp} che copra il valore Kv {kvWert}."}</p>
    </div>
  </body>
</html>","KeinStatischesRegulierventilVorhanden");
        }
        /// <summary>
        /// Only the product type is reported; unlike the static valve message above, no Kv value is
        /// involved in this sentence.
        /// </summary>
        public static DitaText KeinThermischesRegulierVentilVorhanden(string Produkttyp) { return new DitaText($"Nessuna valvola termica del tipo {Produkttyp} trovata.",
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
        <p class=""p"">{$"Nessuna valvola termica del tipo {Produkttyp} trovata."}</p>
    </div>
  </body>
</html>","KeinThermischesRegulierVentilVorhanden");
        }
        /// <summary>
        /// The Message value follows "Errore: " and no closing punctuation is added, so the text
        /// ends exactly as Message ends; with Bauteil "P1" and Message "timeout" it ends "...per
        /// P1. Errore: timeout".
        /// </summary>
        public static DitaText KennlinieKonnteNichtErzeugtWerden(string Bauteil,string Message) { return new DitaText($"Non è stato possibile generare la curva caratteristica per {Bauteil}. Errore: {Message}",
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
        <p class=""p"">{$"Non è stato possibile generare la curva caratteristica per {Bauteil}. Errore: {Message}"}</p>
    </div>
  </body>
</html>","KennlinieKonnteNichtErzeugtWerden");
        }
        /// <summary>
        /// The abbreviation is inserted without quotes, so an empty value leaves a double space
        /// between "L'abbreviazione" and "per".
        /// </summary>
        public static DitaText KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt(string Kurzzeichen) { return new DitaText($"L'abbreviazione {Kurzzeichen} per un singolo resistore non è supportata.",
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
        <p class=""p"">{$"L'abbreviazione {Kurzzeichen} per un singolo resistore non è supportata."}</p>
    </div>
  </body>
</html>","KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt");
        }
        /// <summary>
        /// Failure variant of the collision check: the plain text reports the collision between
        /// rising and falling pipes, and the HTML paragraph instead gives the remedy of changing
        /// the routing or pipe sizing.
        /// </summary>
        public static DitaText LeitungenKollidieren() { return new DitaText($"Collisione tra tubi ascendenti e discendenti.",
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
        <p class=""p"">{$"Eliminare la collisione modificando il percorso o il dimensionamento delle tubazioni."}</p>
    </div>
  </body>
</html>","LeitungenKollidieren");
        }
        /// <summary>
        /// Success counterpart of LeitungenKollidieren, with the same sentence in both forms; the
        /// key carries the _Success suffix, which keeps it distinct from the failure key.
        /// </summary>
        public static DitaText LeitungenKollidieren_Success() { return new DitaText($"Le tubazioni ascendenti e discendenti sono state progettate senza collisioni.",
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
        <p class=""p"">{$"Le tubazioni ascendenti e discendenti sono state progettate senza collisioni."}</p>
    </div>
  </body>
</html>","LeitungenKollidieren_Success");
        }
        /// <summary>
        /// The plain text states the 15-metre limit with a bracketed standard reference, while the
        /// HTML paragraph holds a separate sentence about cleaning access. The distance is fixed in
        /// the literal, the method name and the key; it is not a parameter.
        /// </summary>
        public static DitaText LetzterSchachtMaximal15MeterVonKanalanschluss() { return new DitaText($"I pozzetti devono essere posizionati a non più di 15 metri dalla fognatura pubblica. [DIN 1986-100 | Paragrafo 6.6]",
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
        <p class=""p"">{$"I tappi di pulizia devono essere forniti per consentire la pulizia della tubatura."}</p>
    </div>
  </body>
</html>","LetzterSchachtMaximal15MeterVonKanalanschluss");
        }
        /// <summary>
        /// The degree sign here and the accented letters used throughout are non-ASCII; the page's
        /// META tag declares UTF-8 as its charset. The HTML body holds only a short request to
        /// adapt the drawing.
        /// </summary>
        public static DitaText LueftungBenoetigt45GradEinleitung() { return new DitaText($"Il collegamento laterale della ventilazione a un pluviale deve avere un angolo di 45°.",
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
        <p class=""p"">{$"Adattare il disegno di conseguenza."}</p>
    </div>
  </body>
</html>","LueftungBenoetigt45GradEinleitung");
        }
        /// <summary>
        /// The plain text gives the rule on where ventilation ducts may start, with its two
        /// exceptions; the HTML body only asks for the drawing to be changed.
        /// </summary>
        public static DitaText LueftungDarfNichtInSwAnfangen() { return new DitaText($"I condotti di ventilazione non possono iniziare nelle acque di scarico, tranne nel caso di ventilazione di bypass o di bypass di ventilazione.",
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
        <p class=""p"">{$"Modificare il disegno di conseguenza."}</p>
    </div>
  </body>
</html>","LueftungDarfNichtInSwAnfangen");
        }
        /// <summary>
        /// All four values appear only in the plain text; the HTML paragraph is a verbatim string
        /// with a ul checklist and no holes. With "2 m/s", "20", "2.4 m/s" and "0.5 l/s" the text
        /// names DN 20 as exceeding 2 m/s and ends "(2.4 m/s con 0.5 l/s)."
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten(string maximale_Fliessgeschwindigkeit,string festgelegte_Nennweite,string Fliessgeschwindigkeit_von_GroesstemRohr,string Volumenstrom) { return new DitaText($"Massima. La velocità di flusso massima di {maximale_Fliessgeschwindigkeit} è superata con il diametro nominale specificato DN {festgelegte_Nennweite} ({Fliessgeschwindigkeit_von_GroesstemRohr} con {Volumenstrom}).",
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
        <p class=""p"">{$@"Controllare    <ul>
  <li>i materiali dei tubi utilizzati</li>
  <li>la determinazione dei diametri nominali</li>
  <li>i flussi volumetrici</li>
  <li>il percorso delle tubazioni</li>
</ul>"}</p>
    </div>
  </body>
</html>","MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten");
        }
        /// <summary>
        /// Same as the method above plus auswahlGrund, which goes right after "velocità di flusso"
        /// and so qualifies the limit. All five parameters are strings matched by position, so the
        /// order at the call site decides which value lands in which slot.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw(string auswahlGrund,string maximale_Fliessgeschwindigkeit,string festgelegte_Nennweite,string Fliessgeschwindigkeit_von_GroesstemRohr,string Volumenstrom) { return new DitaText($"Max. La velocità di flusso {auswahlGrund} di {maximale_Fliessgeschwindigkeit} è superata per il diametro nominale specificato DN {festgelegte_Nennweite} ({Fliessgeschwindigkeit_von_GroesstemRohr} per {Volumenstrom}).",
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
        <p class=""p"">{$@"Controllare    <ul>
  <li>i materiali dei tubi utilizzati</li>
  <li>la determinazione dei diametri nominali</li>
  <li>i flussi volumetrici</li>
  <li>il percorso delle tubazioni</li>
</ul>"}</p>
    </div>
  </body>
</html>","MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw");
        }
        /// <summary>
        /// The pressure value appears only in the plain text. The HTML paragraph string ends in
        /// trailing spaces, which normal HTML rendering collapses, so they do not show.
        /// </summary>
        public static DitaText MaximalerDifferenzdruckFuerRegulierventilUeberschritten(string Differenzdruck) { return new DitaText($"La pressione differenziale massima consentita di {Differenzdruck} è stata superata per la valvola di regolazione.",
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
        <p class=""p"">{$@"Controllare la struttura della rete di tubazioni per quanto riguarda le lunghezze delle sezioni e le perdite di pressione o il posizionamento delle valvole di regolazione.   "}</p>
    </div>
  </body>
</html>","MaximalerDifferenzdruckFuerRegulierventilUeberschritten");
        }
        /// <summary>
        /// The HTML paragraph combines a sentence about exceeding the noise limit with a three-item
        /// ul list; the pressure value appears only in the plain text.
        /// </summary>
        public static DitaText MaximalerDruckverlustFuerThermostatVentilUeberschritten(string Differenzdruck) { return new DitaText($"La perdita di pressione massima consentita di {Differenzdruck} viene superata sulla valvola termostatica.",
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
        <p class=""p"">{$@"Il limite di rumore viene superato a causa dell'elevata perdita di pressione.     <ul>
  <li>Controllare la struttura delle tubazioni</li>
  <li>Controllare l'impostazione del prodotto della valvola</li>
  <li>Introdurre un ulteriore livello di controllo</li>
</ul>"}</p>
    </div>
  </body>
</html>","MaximalerDruckverlustFuerThermostatVentilUeberschritten");
        }
        /// <summary>
        /// Reports the component type with the allowed and the actual count, both as strings. With
        /// "valvole", "1" and "2" the sentence ends "(consentito: 1, disponibile: 2)" with no full
        /// stop after it.
        /// </summary>
        public static DitaText MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten(string Bauteiltyp,string maximale_Anzahl,string tatsaechliche_Anzahl) { return new DitaText($"Numero massimo consentito di {Bauteiltyp} nel percorso di flusso superato (consentito: {maximale_Anzahl}, disponibile: {tatsaechliche_Anzahl})",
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
        <p class=""p"">{$"Numero massimo consentito di {Bauteiltyp} nel percorso di flusso superato (consentito: {maximale_Anzahl}, disponibile: {tatsaechliche_Anzahl})"}</p>
    </div>
  </body>
</html>","MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten");
        }
        /// <summary>
        /// The limit of one valve is fixed in the literal and in the method name; the same sentence
        /// is used in both forms.
        /// </summary>
        public static DitaText MehrAls1Einspritzventil() { return new DitaText($"Il circuito di bypass può contenere esattamente solo 1 valvola di iniezione.",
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
        <p class=""p"">{$"Il circuito di bypass può contenere esattamente solo 1 valvola di iniezione."}</p>
    </div>
  </body>
</html>","MehrAls1Einspritzventil");
        }
        /// <summary>
        /// Like MehrAls1Einspritzventil, the count of one is part of the literal, and the plain and
        /// HTML texts match.
        /// </summary>
        public static DitaText MehrAls1UebergangEinspritzleitungBauteil() { return new DitaText($"Il circuito di iniezione può contenere esattamente solo 1 componente del tubo di iniezione di trasferimento.",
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
        <p class=""p"">{$"Il circuito di iniezione può contenere esattamente solo 1 componente del tubo di iniezione di trasferimento."}</p>
    </div>
  </body>
</html>","MehrAls1UebergangEinspritzleitungBauteil");
        }
        /// <summary>
        /// The limit of two ventilation ducts appears in the method name, the plain text and the
        /// HTML paragraph, so changing it means editing all three; the plain sentence has no
        /// closing full stop.
        /// </summary>
        public static DitaText MehrAls2AbgehendeLtLeitungen() { return new DitaText($"Non sono consentiti più di 2 condotti di ventilazione",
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
        <p class=""p"">{$"Assicurarsi che siano scollegati al massimo 2 condotti di ventilazione."}</p>
    </div>
  </body>
</html>","MehrAls2AbgehendeLtLeitungen");
        }
        /// <summary>
        /// The first argument names the return section's medium and the second the flow section's
        /// medium; with "A" and "B" the text says a section A may be connected to exactly one
        /// section B.
        /// </summary>
        public static DitaText MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk(string MediumRuecklaufTeilstrecke,string MediumVorlaufTeilstrecke) { return new DitaText($"Una sezione {MediumRuecklaufTeilstrecke} può essere collegata esattamente a una sola sezione {MediumVorlaufTeilstrecke}.",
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
        <p class=""p"">{$"Una sezione {MediumRuecklaufTeilstrecke} può essere collegata esattamente a una sola sezione {MediumVorlaufTeilstrecke}."}</p>
    </div>
  </body>
</html>","MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk");
        }
    }
}
