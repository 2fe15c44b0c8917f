/*
 * Builds the Italian-language messages for drainage-network design checks. Each public static
 * method returns a new DitaText made from three parts: a one-line headline, usually ending in a
 * bracketed standard or source reference; a small HTML page whose single paragraph gives the
 * suggested remedy; and a key string equal to the method's own name. The methods share no state
 * and need no call order, and every call builds a fresh object from constant text plus any string
 * arguments. Arguments arrive as ready-formatted strings, so units and number formats come from
 * the caller. The class is partial, so other files can add more factory methods to it.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {

        /// <summary>
        /// The headline takes the allowed length and the measured total, and the HTML paragraph
        /// takes the larger limit that applies once the pipe is ventilated. For example, laengemax
        /// "4 m", gesamtlaenge "5,2 m" and laengemaxbelueftet "6 m" give "...più lungo di 4 m (5,2
        /// m)." and a paragraph that offers up to 6 m. A null argument is interpolated as an empty
        /// string, so nothing is thrown.
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeUnbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            // The HTML part is an interpolated verbatim string. Doubled quotes become single quote
            // characters, and the doubled braces in the CSS rule become literal braces. Undoubling
            // either one breaks the literal or turns the CSS braces into interpolation holes. The
            // paragraph is a nested ordinary interpolated string, so its \t becomes a real tab,
            // unlike in the outer verbatim text, and its leading and trailing spaces reach the
            // HTML unchanged.
            return new DitaText($"Un tubo di collegamento individuale non ventilato non deve essere più lungo di {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Paragrafo 14.1.3.1]",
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
        <p class=""p"">{$" \t  La lunghezza può essere estesa fino a {laengemaxbelueftet} ventilando il tubo di collegamento individuale.   "}</p>
    </div>
  </body>
</html>", "AW_EinzelanschlussleitungLaengeUnbelueftet");
        }

        /// <summary>
        /// This method takes no parameters, so the headline and remedy are fixed text. The third
        /// argument repeats the method name exactly, including the ü, so renaming the method means
        /// editing that string as well.
        /// </summary>
        public static DitaText AW_FallleitungAnschlussDirekteNebenlüftung()
        {
            // The paragraph's interpolation hole holds a plain string literal, which is inserted
            // as is. Other methods put a leading $ on strings with no holes, which changes nothing
            // about the result.
            return new DitaText($"Un sistema di ventilazione secondaria diretta deve essere collegato al pluviale di ogni piano. [DIN EN 12056-2 | Paragrafo 4.3.2]",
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
        <p class=""p"">{"Stabilire un collegamento tra il pluviale e la ventilazione secondaria diretta su ogni piano."}</p>
    </div>
  </body>
</html>", "AW_FallleitungAnschlussDirekteNebenlüftung");
        }

        /// <summary>
        /// This is the first of three fixed messages about connections near a stack offset. They
        /// differ only in the fall heights (10 m, 22 m) and the minimum distances (1 m, 1,5 m)
        /// written into the text. These numbers are text only, and nothing in these methods
        /// compares heights.
        /// </summary>
        public static DitaText AW_FallleitungsverzugAusleitungGrößer10m()
        {
            return new DitaText($"La distanza minima di 1 metro davanti alla curva di drenaggio di uno scarico non viene rispettata. [DIN 1986-100 | Paragrafo 6.2.2.3]",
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
        <p class=""p"">{"A partire da un'altezza di caduta di 10 m, le connessioni nell'area di una curva devono essere indirizzate verso il tubo orizzontale con una distanza minima di 1 m davanti alla curva di scarico di una curva."}</p>
    </div>
  </body>
</html>", "AW_FallleitungsverzugAusleitungGrößer10m");
        }

        /// <summary>
        /// This variant covers the inlet bend and a 1 m distance behind it. It cites the same
        /// paragraph as the outlet-bend message above.
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitung10bis22m()
        {
            return new DitaText($"La distanza minima di 1 metro dietro la curva di ingresso di un tubo non viene rispettata. [DIN 1986-100 | Paragrafo 6.2.2.3]",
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
        <p class=""p"">{"A partire da un'altezza di caduta di 10 m, le connessioni nell'area di una curva devono essere instradate con una distanza minima di 1 m dietro l'ingresso di una curva al tubo orizzontale."}</p>
    </div>
  </body>
</html>", "AW_FallleitungsverzugEinleitung10bis22m");
        }

        /// <summary>
        /// Like the previous message, but with a 1,5 m distance from 22 m fall height upward, and
        /// it cites the next paragraph of the standard.
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitungGrößer22m()
        {
            return new DitaText($"La distanza minima di 1,5 m dietro la curva di ingresso di un tubo non viene rispettata. [DIN 1986-100 | Paragrafo 6.2.2.4]",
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
        <p class=""p"">{"A partire da un'altezza di caduta di 22 m, i collegamenti nell'area di una curva devono essere eseguiti con una distanza minima di 1,5 m dietro l'ingresso di una curva al tubo orizzontale."}</p>
    </div>
  </body>
</html>", "AW_FallleitungsverzugEinleitungGrößer22m");
        }

        /// <summary>
        /// The "&lt;=" sits only in the plain headline, not in the HTML. Its paragraph is the
        /// generic advice to review the pipe network. Three methods further down reuse that advice,
        /// each with a trailing space added.
        /// </summary>
        public static DitaText AW_FallleitungsverzugKleinerGleich2m()
        {
            return new DitaText($"Non sono consentite connessioni in un ritardo del pluviale <=2m. [DIN 1986-100 | Paragrafo 6.2.2.3]",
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
        <p class=""p"">{$"Verificare la progettazione della rete di tubazioni."}</p>
    </div>
  </body>
</html>", "AW_FallleitungsverzugKleinerGleich2m");
        }

        /// <summary>
        /// The headline and the paragraph repeat the same sentence. The bracket names a source
        /// instead of a standard section.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungGeberit()
        {
            return new DitaText($"I tiri dei pluviali sono dimensionati idraulicamente in modo ottimale secondo le norme Geberit. [Geberit]",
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
        <p class=""p"">{$"I tiri dei pluviali sono dimensionati idraulicamente in modo ottimale secondo le norme Geberit."}</p>
    </div>
  </body>
</html>", "AW_FallleitungsverzugsBemessungGeberit");
        }

        /// <summary>
        /// This method has the same structure as the method above and differs only in the rule set
        /// named and the cited standard section. The headline and paragraph again share one
        /// sentence.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungStandard()
        {
            return new DitaText($"Le correnti d'aria dei pluviali sono dimensionate idraulicamente in modo ottimale secondo Prandtl-Colebrook. [DIN EN 12056-2 | Paragrafo 6.6.1]",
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
        <p class=""p"">{$"Le correnti d'aria dei pluviali sono dimensionate idraulicamente in modo ottimale secondo Prandtl-Colebrook."}</p>
    </div>
  </body>
</html>", "AW_FallleitungsverzugsBemessungStandard");
        }

        /// <summary>
        /// mindestNennweite is placed straight after "DN ", so the caller passes only the size
        /// number. For example, "50" gives "La sezione minima di DN 50...". This headline carries
        /// no bracketed reference.
        /// </summary>
        public static DitaText AW_MindestLueftungsNennweiteWirdNichtEingehalten(string mindestNennweite)
        {
            return new DitaText($"La sezione minima di DN {mindestNennweite} del tubo di ventilazione non è rispettata.",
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
        <p class=""p"">{$"Si prega di controllare i dati inseriti."}</p>
    </div>
  </body>
</html>", "AW_MindestLueftungsNennweiteWirdNichtEingehalten");
        }

        /// <summary>
        /// This follows the same three-argument pattern as
        /// AW_EinzelanschlussleitungLaengeUnbelueftet: limit and measured length go in the
        /// headline, and the ventilated limit goes in the tab-led paragraph. Here the paragraph has
        /// no trailing spaces and the headline cites a different paragraph.
        /// </summary>
        public static DitaText AW_ObjektbisEndeDN70Unbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            return new DitaText($"Un tubo di collegamento non ventilato inferiore o uguale a DN70 non deve essere più lungo di {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Paragrafo 14.1.3.3]",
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
        <p class=""p"">{$" \t  La lunghezza può essere estesa fino a {laengemaxbelueftet} ventilando il singolo tubo di collegamento."}</p>
    </div>
  </body>
</html>", "AW_ObjektbisEndeDN70Unbelueftet");
        }

        /// <summary>
        /// Fixed text whose headline and paragraph differ only in one noun. The bracket holds a
        /// source name, not a standard section.
        /// </summary>
        public static DitaText AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss()
        {
            return new DitaText($"Gli immobili situati al di sopra del livello di riflusso non devono essere scaricati tramite una valvola di riflusso. [Caldaia]",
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
        <p class=""p"">{"Gli oggetti situati al di sopra del livello di riflusso non devono essere scaricati tramite una valvola di riflusso."}</p>
    </div>
  </body>
</html>", "AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss");
        }

        /// <summary>
        /// Both arguments appear only in the headline, the limit first and the measured offset in
        /// parentheses. For example, "1 m" and "1,3 m" give "...il Δh di 1 m (1,3 m).". The
        /// paragraph is the generic review advice with a trailing space.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheBelueftet(string maxheight, string versatz)
        {
            return new DitaText($"Un tubo di collegamento ventilato non deve superare il Δh di {maxheight} ({versatz}). [DIN 1986-100 | Paragrafo 14.1.3.2]",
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
        <p class=""p"">{$"Verificare la progettazione della rete di tubazioni. "}</p>
    </div>
  </body>
</html>", "AW_ObjektZuFallleitungHoeheBelueftet");
        }

        /// <summary>
        /// The third argument is used only in the paragraph, as the height reachable with
        /// ventilation. The key string keeps the method's spelling "Unbeluefet" as it stands, so
        /// the key and the name must change together.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheUnbeluefet(string maxheight, string versatz, string maxheightbelueftet)
        {
            return new DitaText($"Un tubo di collegamento non ventilato non deve superare il Δh di {maxheight} ({versatz}). [DIN 1986-100 | Paragrafo 14.1.3.3]",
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
        <p class=""p"">{$" \t  L'altezza può essere aumentata fino a {maxheightbelueftet} ventilando il singolo tubo di collegamento.   "}</p>
    </div>
  </body>
</html>", "AW_ObjektZuFallleitungHoeheUnbeluefet");
        }

        /// <summary>
        /// The 10 m limit is written into the headline, and only the measured length is passed in.
        /// Changing the limit means editing this literal, unlike the unventilated variant below,
        /// which receives its limit as an argument.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeBelueftet(string gesamtlaenge)
        {
            return new DitaText($"Un tubo di collegamento aerato non deve essere più lungo di 10 m ({gesamtlaenge}). [DIN 1986-100 | Paragrafo 14.1.3.2]",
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
        <p class=""p"">{$"Verificare la progettazione della rete di tubazioni. "}</p>
    </div>
  </body>
</html>", "AW_ObjektZuFallleitungtLaengeBelueftet");
        }

        /// <summary>
        /// The caller supplies both the limit and the measured length. For example, "3 m" and "3,4
        /// m" give "...più lungo di 3 m (3,4 m).".
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeUnbelueftet(string maxlaenge, string gesamtlaenge)
        {
            return new DitaText($"Un tubo di collegamento non ventilato non deve essere più lungo di {maxlaenge} ({gesamtlaenge}). [DIN 1986-100 | Paragrafo 14.1.3.3]",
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
        <p class=""p"">{$"Verificare la progettazione della rete di tubazioni. "}</p>
    </div>
  </body>
</html>", "AW_ObjektZuFallleitungtLaengeUnbelueftet");
        }

        /// <summary>
        /// The 270° limit is fixed text, and gesamtwinkel is the measured total in parentheses. The
        /// run of spaces inside the paragraph collapses to one space when the HTML is rendered, so
        /// both sentences show as one line of text.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungUmlenkungUnbelueftet(string gesamtwinkel)
        {
            return new DitaText($"Un tubo di collegamento non ventilato non può avere più di 270° di deviazione ({gesamtwinkel}). [DIN 1986-100 | Paragrafo 14.1.3.1]",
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
        <p class=""p"">{$"Verificare la progettazione della rete di tubazioni.      La ventilazione del tubo di collegamento annulla la limitazione delle deflessioni massime. "}</p>
    </div>
  </body>
</html>", "AW_ObjektZuFallleitungUmlenkungUnbelueftet");
        }

        /// <summary>
        /// This fixed message has no standard reference. Its paragraph, "Controllare il disegno.",
        /// is also used by the next method.
        /// </summary>
        public static DitaText AW_RSE_KanalanbindungOberhalb()
        {
            return new DitaText($"Il collegamento alla fognatura si trova al di sopra del livello di riflusso.",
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
        <p class=""p"">{$"Controllare il disegno."}</p>
    </div>
  </body>
</html>", "AW_RSE_KanalanbindungOberhalb");
        }

        /// <summary>
        /// This fixed message is the counterpart to the message above for ventilation end points.
        /// It has the same paragraph and no reference.
        /// </summary>
        public static DitaText AW_RSE_LüftungspunktUnterhalb()
        {
            return new DitaText($"Punti finali di ventilazione o valvole di ventilazione al di sotto del livello di riflusso.",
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
        <p class=""p"">{$"Controllare il disegno."}</p>
    </div>
  </body>
</html>", "AW_RSE_LüftungspunktUnterhalb");
        }

        /// <summary>
        /// The headline cites a standard section, while the paragraph describes a protective
        /// measure against backflow. Both are fixed.
        /// </summary>
        public static DitaText AW_RSE_ObjekteunterhalbohneAHA()
        {
            return new DitaText($"Gli oggetti di drenaggio al di sotto del livello di ristagno devono essere drenati tramite un sistema di sollevamento o necessitano di una valvola di ristagno per proteggersi dal ristagno. [DIN EN 12056-4 | Paragrafo 4]",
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
        <p class=""p"">{"La protezione contro il riflusso è fornita da unità di sollevamento delle acque reflue con anelli di riflusso (vedere figure 1 e 2). Solo la versione con anello di riflusso offre un elevato grado di protezione contro il riflusso."}</p>
    </div>
  </body>
</html>", "AW_RSE_ObjekteunterhalbohneAHA");
        }

        /// <summary>
        /// The headline and paragraph state the same 1 m rule with slightly different wording. The
        /// bracket holds a source name.
        /// </summary>
        public static DitaText AW_RückstauVerschlussOhneBeruhigungsstrecke()
        {
            return new DitaText($"Prima e dopo una valvola di riflusso è necessario prevedere un tratto di calma di almeno 1 metro. [Caldaia]",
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
        <p class=""p"">{"Prima e dopo una valvola di riflusso è necessario prevedere una sezione di calma di almeno 1 metro."}</p>
    </div>
  </body>
</html>", "AW_RückstauVerschlussOhneBeruhigungsstrecke");
        }

        /// <summary>
        /// This fixed message's remedy offers two options: change the usage type, or restructure
        /// the pipe network.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungUnterschiedlicheNutzung()
        {
            return new DitaText($"Non è consentito collegare usi diversi a un unico tubo di collegamento collettivo. [DIN 1986-100 | Paragrafo 14.1.3.3]",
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
        <p class=""p"">{$"Modificare il tipo di utilizzo o adattare la struttura della rete di tubazioni di conseguenza."}</p>
    </div>
  </body>
</html>", "AW_SammelanschlussleitungUnterschiedlicheNutzung");
        }

        /// <summary>
        /// teilstreckenTyp is wrapped in double quotes written as \" inside the ordinary
        /// interpolated headline. For example, "X" gives '...del tipo "X" possono...'.
        /// </summary>
        public static DitaText AW_SammelGrundLeitungMit90GradWinkel(string teilstreckenTyp)
        {
            return new DitaText($"I cambi di direzione in una sezione del tipo \"{teilstreckenTyp}\" possono essere effettuati solo con curve ≤ 45°. [DIN 1986-100 | Paragrafo 6.1.6]",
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
        <p class=""p"">{$"Utilizzare solo gomiti e raccordi a T con angoli di 45°."}</p>
    </div>
  </body>
</html>", "AW_SammelGrundLeitungMit90GradWinkel");
        }

        /// <summary>
        /// This method has the same rule and paragraph as the method above. It differs in that the
        /// section type is wrapped in single quotes and the headline has no standard reference.
        /// </summary>
        public static DitaText AW_SammelleitungsDruckrohrValidierung(string teilstreckenTyp)
        {
            return new DitaText($"I cambi di direzione in una sezione del tipo '{teilstreckenTyp}' possono essere effettuati solo con curve ≤ 45°.",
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
        <p class=""p"">{$"Utilizzare solo gomiti e raccordi a T con angoli di 45°."}</p>
    </div>
  </body>
</html>", "AW_SammelleitungsDruckrohrValidierung");
        }

        /// <summary>
        /// The count is placed at the very start, before the capitalised "Le". For example, "3"
        /// gives "3 Le sezioni devono essere disegnate sul livello LT.". A null count leaves the
        /// headline starting with a space.
        /// </summary>
        public static DitaText AW_SWFTLeitungenOhneAbflussvolumenstrom(string AnzahlTeilstrecken)
        {
            return new DitaText($"{AnzahlTeilstrecken} Le sezioni devono essere disegnate sul livello LT.",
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
        <p class=""p"">{$"Ci sono sezioni di ventilazione in un liquido diverso. Cambiare il liquido della sezione in ventilazione (LT)."}</p>
    </div>
  </body>
</html>", "AW_SWFTLeitungenOhneAbflussvolumenstrom");
        }

        /// <summary>
        /// The headline states only that sizing fails. The paragraph gives the reason, that no
        /// connected stack was found, and asks for the section types to be checked.
        /// </summary>
        public static DitaText AW_UmgehungslueftungOhneFallleitung()
        {
            return new DitaText($"La sezione con ventilazione di bypass in ingresso non può essere dimensionata. [DIN 1986-100 | Paragrafo 14.1.6.3]",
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
        <p class=""p"">{$"La sezione con ventilazione di bypass in entrata non può essere dimensionata perché non è stato trovato un tubo di discesa collegato. Verificare i tipi di sezione e, se necessario, apportare modifiche."}</p>
    </div>
  </body>
</html>", "AW_UmgehungslueftungOhneFallleitung");
        }

        /// <summary>
        /// The two media names appear in from-to order, each in single quotes. For example, "A" and
        /// "B" give "Cambio di liquido non ammesso da 'A' a 'B' nel percorso di flusso.".
        /// </summary>
        public static DitaText AW_UnzulässigerMediumsWechselInFließweg(string Medium1, string Medium2)
        {
            return new DitaText($"Cambio di liquido non ammesso da '{Medium1}' a '{Medium2}' nel percorso di flusso.",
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
        <p class=""p"">{$"Verificare i componenti coinvolti."}</p>
    </div>
  </body>
</html>", "AW_UnzulässigerMediumsWechselInFließweg");
        }

        /// <summary>
        /// This fixed message has a short headline with no reference. The remedy paragraph explains
        /// what to avoid.
        /// </summary>
        public static DitaText AW_ZeichnungSenkeInLeitungssystem()
        {
            return new DitaText($"È stata riscontrata una depressione.",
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
        <p class=""p"">{$"I tubi completamente pieni a causa dei lavandini devono essere evitati."}</p>
    </div>
  </body>
</html>", "AW_ZeichnungSenkeInLeitungssystem");
        }

        /// <summary>
        /// Unlike most methods here, this name has no AW_ prefix. The key string still equals the
        /// name exactly, so the prefix must not be added to one without the other.
        /// </summary>
        public static DitaText FallleitungBenoetigt90GradEinleitung()
        {
            return new DitaText($"Lo scarico in un pluviale dovrebbe essere a 88,5°. [DIN 1986-100 | Paragrafo 6.2.2.1]",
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
        <p class=""p"">{$"Adattare di conseguenza l'angolo del tubo di collegamento al pluviale."}</p>
    </div>
  </body>
</html>", "FallleitungBenoetigt90GradEinleitung");
        }

        /// <summary>
        /// The paragraph repeats the headline except for the bracketed reference, which appears
        /// only in the headline. This reference uses "Sezione" where the others use "Paragrafo".
        /// </summary>
        public static DitaText LueftungsVentilInHauptLueftung()
        {
            return new DitaText($"I sistemi di ventilazione principali devono essere collegati attraverso un punto finale di ventilazione e non attraverso una valvola di ventilazione (eccezione: casa unifamiliare). [DIN 1986-100 | Sezione 6.5.5]",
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
        <p class=""p"">{$"I sistemi di ventilazione principali devono essere collegati attraverso un punto finale di ventilazione e non attraverso una valvola di ventilazione (eccezione: casa unifamiliare)."}</p>
    </div>
  </body>
</html>", "LueftungsVentilInHauptLueftung");
        }
    }
}
