/*
 * Builds the Spanish user messages of this part of the static DitaTextFactory. Each message is
 * returned as a DitaText made from three arguments: a plain message string, a small HTML page, and
 * a key string. Every method first composes its sentence in a local text variable, filling in any
 * string parameters. The first argument is then either that text alone or text followed by a
 * bracketed reference tag. The HTML page has a single paragraph, which holds either text or a
 * separate hint sentence. The key is the method's own name. The methods share no state and can be
 * called in any order.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so the message is fixed. The same text string fills both the plain
        /// message and the HTML paragraph, so the two always show the same sentence.
        /// </summary>
        public static DitaText EsKonnteKeinInlinerFormstueckErmitteltWerden()
        {
            // The quotes around the section type are backslash escapes in a regular string
            // literal. Inside the verbatim HTML templates below, quotes are written doubled
            // instead, because verbatim strings require that form.
            var text = "No se ha podido determinar ninguna moldura interior. Es posible que tenga que adaptar la serie de tuberías para el tipo de sección \"Tubería de revestimiento Inliner\".";
            // The template is an interpolated verbatim string. {text} is a hole, while the doubled
            // braces in the CSS rule produce single braces in the output. If they were not
            // doubled, the compiler would read the CSS rule as an interpolation and fail. The key
            // is nameof of this method, so renaming the method updates the key with it.
            return new DitaText(
                text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                        nameof(EsKonnteKeinInlinerFormstueckErmitteltWerden));
        }

        /// <summary>
        /// Both arguments are strings and go into the sentence unchanged. Nothing here parses or
        /// checks them, and a null interpolates as an empty string.
        /// </summary>
        public static DitaText EsKonnteKeinPassendesProduktErmitteltWerden(string Bauteil, string Nennweite)
        {
            // The template already writes the DN prefix, so callers pass the bare size. For
            // example, Bauteil "Codo" and Nennweite "100" give "...para 'Codo' en diámetro nominal
            // DN 100 o superior." Passing "DN 100" instead would print DN twice.
            var text = $"No se ha podido encontrar ningún producto adecuado para '{Bauteil}' en diámetro nominal DN {Nennweite} o superior.";
            return new DitaText(
                text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                        nameof(EsKonnteKeinPassendesProduktErmitteltWerden));
        }

        /// <summary>
        /// All three parameters arrive as preformatted strings. The sentence adds no units of its
        /// own, so any unit must already be part of each value, even though the parameter names
        /// mention m/s, l/s and hPa.
        /// </summary>
        public static DitaText EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst(string maximale_Stroemungsgeschwindigkeit_in_MeterProSec, string Auslegungsvolumenstrom_in_LtrProSec, string maximal_zulaessige_Druckdifferenz_in_hPa)
        {
            // The values "2,0 m/s", "1,5 l/s" and "50 hPa" fill the three holes in that order. All
            // three parameters are plain strings, so the compiler cannot detect a swapped argument
            // at the call site.
            var text = $"No se ha podido encontrar ningún separador de tuberías que cumpla la velocidad máxima de flujo de {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} con un caudal volumétrico de diseño de {Auslegungsvolumenstrom_in_LtrProSec}, cuya pérdida de presión sea inferior a {maximal_zulaessige_Druckdifferenz_in_hPa} y cuyo caudal máximo no se supere.";
            return new DitaText(
                text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                        nameof(EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst));
        }

        /// <summary>
        /// A fixed message with no parameters; its HTML paragraph repeats the same text.
        /// </summary>
        public static DitaText EsSindNurWickeldaemmungenOderDaemmschalenErlaubt()
        {
            var text = "La secuencia de productos para el aislamiento contiene coquillas aislantes y aislamiento envolvente. Todos los productos deben ser del mismo tipo.";
            // The key here is a literal string rather than nameof. It currently equals the method
            // name, but a rename of the method would not change it, so the two must be kept in
            // step by hand.
            return new DitaText(
                text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                        "EsSindNurWickeldaemmungenOderDaemmschalenErlaubt");
        }

        /// <summary>
        /// Returns a fixed message saying that only one hot-water heater per hot-water circuit is
        /// supported. The plain and HTML forms are identical.
        /// </summary>
        public static DitaText EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt()
        {
            var text = "Actualmente sólo se admite un calentador de ACS por circuito de ACS.";
            return new DitaText(
                text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                        nameof(EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt));
        }

        /// <summary>
        /// The cold-water counterpart of the previous method, with a fixed sentence about one
        /// cooler per cold-water circuit. The plain and HTML forms are identical.
        /// </summary>
        public static DitaText EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt()
        {
            var text = "Actualmente sólo se admite un refrigerador de agua fría por circuito de flujo PWC.";
            return new DitaText(
                text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                        nameof(EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt));
        }

        public static DitaText EsWurdeKeinPassenderWinkelGefunden(string winkel, string Nennweite)
        {
            // winkel and Nennweite are interpolated as given, and the template writes the DN
            // prefix itself. For example, "45°" and "50" produce "...desviación adecuada 45° en DN
            // 50 en la secuencia de tuberías."
            var text = $"No se ha encontrado ninguna desviación adecuada {winkel} en DN {Nennweite} en la secuencia de tuberías.";
            return new DitaText(
                text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                        nameof(EsWurdeKeinPassenderWinkelGefunden));
        }

        public static DitaText EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0(string winkel, string Nennweite)
        {
            // Same inputs and first sentence as EsWurdeKeinPassenderWinkelGefunden. It adds a
            // second sentence stating that the calculation continues with a zeta value of 0. The
            // two methods differ only in that sentence and in their key.
            var text = $"No se ha encontrado una desviación adecuada {winkel} en DN {Nennweite} en la secuencia de tuberías. El cálculo se continúa con un valor zeta de 0.";
            return new DitaText(
                text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                        nameof(EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0));
        }

        /// <summary>
        /// From here on, several methods split the message. The first argument gets text plus a
        /// bracketed standard reference, while the HTML paragraph holds a separate hint that does
        /// not include text at all.
        /// </summary>
        public static DitaText FallleitungDnKleiner70()
        {
            var text = "No se dispone de tuberías de DN 70 como mínimo.";
            // The reference suffix is added only to the plain message. The HTML page shows a
            // request to check the pipe product sequence and the diagram instead.
            return new DitaText(
                 $"{text} [DIN 1986-100 | Párr. 14.1.4]",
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
        <p class=""p"">Por favor, compruebe la secuencia de productos de tuberías y el diagrama para los diámetros nominales especificados.</p>
    </div>
  </body>
</html>",
                 nameof(FallleitungDnKleiner70));
        }

        public static DitaText FallleitungenAnbindungFehlerhaft()
        {
            var text = "Las bajantes de más de 10 metros deben conectarse a las tuberías colectoras o subterráneas con un ángulo de 45°.";
            // The plain message carries the rule together with its reference. The HTML paragraph
            // restates the same rule with an added reason about noise and air leaks. It is a
            // separate literal, so editing one sentence does not change the other.
            return new DitaText(
                 $"{text} [DIN 1986-100 | Párr. 6.2.2]",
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
        <p class=""p"">Para evitar ruidos y fugas de aire, las bajantes de más de 10 metros deben conectarse a las tuberías colectoras o subterráneas con un ángulo de 45°.</p>
    </div>
  </body>
</html>",
                 nameof(FallleitungenAnbindungFehlerhaft));
        }

        public static DitaText FallleitungenAnschlussfrei_Success()
        {
            // The wording is a confirmation rather than a complaint. The split is the same as
            // above: the reference goes on the plain text, and a short confirmation sentence goes
            // in the HTML.
            var text = "Los tubos de bajada se planificaron con \"zonas libres de conexiones\".";
            return new DitaText(
                 $"{text} [DIN 1986-100 | Párr. 6.2.2]",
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
        <p class=""p"">Las zonas libres de conexiones se comprobaron de acuerdo con la norma.</p>
    </div>
  </body>
</html>",
                 nameof(FallleitungenAnschlussfrei_Success));
        }

        public static DitaText FallleitungEndetMitFallleitungsverzug()
        {
            var text = "Una cadena de bajantes sólo puede terminar con una bajante y no con un retraso de bajante.";
            // No reference suffix here. The plain message is text alone, and the HTML asks the
            // user to change the drawing.
            return new DitaText(
                 text,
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
        <p class=""p"">Por favor, modifique el dibujo en consecuencia.</p>
    </div>
  </body>
</html>",
                 nameof(FallleitungEndetMitFallleitungsverzug));
        }

        public static DitaText FallleitungenGroesser22MeterEinleitungAnschlussfrei()
        {
            // The limits 22 m and 1,5 m exist only inside this sentence and are not parameters.
            // Changing a limit in the checking code would not update this wording.
            var text = "Las bajantes de más de 22 metros requieren una \"zona libre de conexiones\": después de la transición a la tubería colectora, no debe haber ninguna descarga durante al menos 1,5 metros.";
            // This method and the next three use text twice: with the reference suffix in the
            // plain message, and unchanged in the HTML paragraph. As a result, the HTML form lacks
            // the bracketed reference.
            return new DitaText(
                 $"{text} [DIN 1986-100 | Párr. 6.2.2.3]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                 nameof(FallleitungenGroesser22MeterEinleitungAnschlussfrei));
        }

        public static DitaText FallleitungenGroesser22MeterEndeAnschlussfrei()
        {
            // Differs from FallleitungenGroesser22MeterEinleitungAnschlussfrei only in its clause
            // about the last segment, which must be at least 2 metres long. Both methods cite the
            // same paragraph.
            var text = "Las bajantes de más de 22 metros requieren una \"zona libre de conexiones\": el último segmento de la bajante debe tener una longitud mínima de 2 metros.";
            return new DitaText(
                 $"{text} [DIN 1986-100 | Párr. 6.2.2.3]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                 nameof(FallleitungenGroesser22MeterEndeAnschlussfrei));
        }

        public static DitaText FallleitungenKleiner22MeterEinleitungAnschlussfrei()
        {
            // The 10 m to 22 m counterpart of the inlet rule above, requiring 1 m free of
            // discharges instead of 1,5 m.
            var text = "Las tuberías de bajada de más de 10 m a 22 m requieren una \"zona libre de conexiones\": no puede producirse ninguna descarga durante al menos 1 m después de la transición a la tubería colectora.";
            return new DitaText(
                 $"{text} [DIN 1986-100 | Párr. 6.2.2.3]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                 nameof(FallleitungenKleiner22MeterEinleitungAnschlussfrei));
        }

        public static DitaText FallleitungenKleiner22MeterEndeAnschlussfrei()
        {
            // The 10 m to 22 m counterpart of FallleitungenGroesser22MeterEndeAnschlussfrei. Both
            // bands state the same 2 m minimum for the last segment.
            var text = "Las bajantes de más de 10 m a 22 m requieren una \"zona libre de conexiones\": el último segmento de la bajante debe tener una longitud mínima de 2 m.";
            return new DitaText(
                 $"{text} [DIN 1986-100 | Párr. 6.2.2.3]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                 nameof(FallleitungenKleiner22MeterEndeAnschlussfrei));
        }

        public static DitaText FallleitungenUmgehungsleitungErforderlich()
        {
            var text = "Las bajantes de más de 22 metros requieren una tubería de derivación.";
            // In the HTML paragraph the phrase is wrapped in doubled quotes because it sits inside
            // a verbatim string. Each pair becomes a single quote character in the page.
            return new DitaText(
                 $"{text} [DIN 1986-100 | Párr. 6.2.2.4]",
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
        <p class=""p"">Los tubos de bajada de más de 22 metros deben tener siempre un tubo de derivación. No es suficiente contrarrestar las fluctuaciones de presión esperadas sólo con ""zonas de tuberías sin conexiones"".</p>
    </div>
  </body>
</html>",
                 nameof(FallleitungenUmgehungsleitungErforderlich));
        }

        /// <summary>
        /// The identifier contains non-ASCII letters, which C# allows, and nameof passes them into
        /// the key unchanged. Any code that looks the key up must use the same spelling.
        /// </summary>
        public static DitaText FallleitungMehrAls4Küchenabläufe(string selectedRohrDn)
        {
            // selectedRohrDn is the bare size shown after a fixed DN; the limits 4 and 80 are
            // literal text. For example, "70" gives "...DN 70 de la tubería seleccionada es
            // inferior a DN 80."
            var text = $"Hay más de 4 desagües de cocina y el diámetro nominal DN {selectedRohrDn} de la tubería seleccionada es inferior a DN 80.";
            return new DitaText(
                 $"{text} [DIN 1986-100 | Párr. 14.1.4]",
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
        <p class=""p"">Por favor, compruebe la secuencia de productos de tuberías y el diagrama de diámetros nominales fijos.</p>
    </div>
  </body>
</html>",
                 nameof(FallleitungMehrAls4Küchenabläufe));
        }

        public static DitaText FallleitungMussMitHauptLueftungAnfangen()
        {
            var text = "El primer tramo de una bajante debe conectarse a un sistema de ventilación principal.";
            // No reference suffix. The HTML asks for a change to the drawing, the same hint
            // FallleitungEndetMitFallleitungsverzug gives.
            return new DitaText(
                 text,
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
        <p class=""p"">Por favor, modifique el dibujo en consecuencia.</p>
    </div>
  </body>
</html>",
                 nameof(FallleitungMussMitHauptLueftungAnfangen));
        }

        public static DitaText FallleitungRwMindestGroesse(string mindestRohrGröße)
        {
            // mindestRohrGröße must carry its own unit, because the sentence adds none. The suffix
            // on the plain message cites a table rather than a paragraph.
            var text = $"No está disponible ninguna tubería que tenga un diámetro interior de al menos {mindestRohrGröße}.";
            return new DitaText(
                 $"{text} [DIN EN 12056-3 | Tabla 8]",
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
        <p class=""p"">Por favor, compruebe la secuencia de productos de tuberías y el diagrama para los diámetros nominales especificados.</p>
    </div>
  </body>
</html>",
                 nameof(FallleitungRwMindestGroesse));
        }

        public static DitaText FallrohrstützenInFallleitungen(string abstandFallrohrStütze, string Soll, string Ist)
        {
            // abstandFallrohrStütze fills the spacing slot, and Soll and Ist fill the target and
            // actual slots. For example, "15 m", "3" and "2" give "...cada 15 m, pero al menos uno
            // por bajante. (Objetivo: 3, real: 2)".
            var text = $"En las bajantes, se debe prever un soporte de bajante cada {abstandFallrohrStütze}, pero al menos uno por bajante. (Objetivo: {Soll}, real: {Ist})";
            // The HTML paragraph is a second interpolated sentence rather than text, so it repeats
            // all three values. Its wording differs slightly from text ("debe haber" and a
            // capitalised "Real"). The plain message ends with a bracketed source tag instead of a
            // standard reference.
            return new DitaText(
                 $"{text} [ACO]",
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
        <p class=""p"">En las bajantes, debe haber un soporte de bajante cada {abstandFallrohrStütze}, pero al menos uno por bajante. (Objetivo: {Soll}, Real: {Ist})</p>
    </div>
  </body>
</html>",
                 nameof(FallrohrstützenInFallleitungen));
        }

        public static DitaText FalscherProduktTypFuerHerstellerIdArtikelnummer(string GefundenerTyp, string DatanormLink, string ErwarteterTyp)
        {
            // The three parameters fill the quoted slots from left to right: the type found, the
            // article ID, then the expected type. Because all three are strings, the caller's
            // argument order alone decides which value lands where.
            var text = $"Sólo hay un producto de tipo '{GefundenerTyp}' para el ID de artículo '{DatanormLink}'. Sin embargo, se espera un producto del tipo '{ErwarteterTyp}'.";
            return new DitaText(
                text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                        nameof(FalscherProduktTypFuerHerstellerIdArtikelnummer));
        }

        public static DitaText FehlendeMesseinrichtung(string Bauteil, string Bauteil_Handle)
        {
            // Renders the component as its name followed by its handle in parentheses. For
            // example, "Bomba" and "2F1" give "...el componente 'Bomba' (2F1) debería...". The
            // same sentence appears in both forms.
            var text = $"Por favor, compruebe la base de datos de componentes: el componente '{Bauteil}' ({Bauteil_Handle}) debería tener asignado un dispositivo de medición y recuento.";
            return new DitaText(
                text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                        nameof(FehlendeMesseinrichtung));
        }

        public static DitaText FehlenderTemperaturSensorImSpuelFliessweg()
        {
            // A fixed sentence about a missing temperature sensor on the flow path; the plain and
            // HTML forms are identical.
            var text = "Falta un sensor de temperatura en el recorrido del flujo.";
            return new DitaText(
                text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                        nameof(FehlenderTemperaturSensorImSpuelFliessweg));
        }

        public static DitaText FehlendeRuecklaufbeimischung()
        {
            // A fixed sentence about a missing return admixture line; the plain and HTML forms are
            // identical.
            var text = "No se conecta ninguna tubería de retorno de aditivos.";
            return new DitaText(
                text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                        nameof(FehlendeRuecklaufbeimischung));
        }

        public static DitaText FehlendesBauteilFuerBlock(string Block, string Layer, string Handle)
        {
            // Block, Layer and Handle fill three quoted slots in that order. For example, "V1",
            // "SAN" and "A3" give "Para el bloque 'V1' (layer: 'SAN' / handle: 'A3')...".
            var text = $"Para el bloque '{Block}' (layer: '{Layer}' / handle: '{Handle}') no se almacena ningún componente";
            return new DitaText(
                text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
                        nameof(FehlendesBauteilFuerBlock));
        }

        public static DitaText FehlendesPartnersymbolRegulierventil()
        {
            var text = "Falta el símbolo de socio para la válvula de equilibrado.";
            // The HTML paragraph does not repeat text. It tells the user to insert a section
            // shut-off valve next to the balancing valve.
            return new DitaText(
                text,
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
        <p class=""p"">Por favor, inserte una válvula de cierre separadora de secciones junto a la válvula de equilibrado.</p>
    </div>
  </body>
</html>",
                        nameof(FehlendesPartnersymbolRegulierventil));
        }

        public static DitaText FehlendesRegulierventil()
        {
            var text = "Falta una válvula de regulación.";
            // The plain message only reports the missing valve. The HTML adds the rule that every
            // circulation circuit needs at least one thermal or static regulating valve.
            return new DitaText(
                text,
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
        <p class=""p"">Cada circuito de circulación requiere al menos una válvula de regulación térmica o estática.</p>
    </div>
  </body>
</html>",
                        nameof(FehlendesRegulierventil));
        }

        public static DitaText FehlendeVolumenAngabe(string bauteilAnzahl)
        {
            // bauteilAnzahl is a string, so the count arrives already formatted. For example, "3"
            // gives "Falta el contenido para 3 componente(s).", where "(s)" covers singular and
            // plural without a branch.
            var text = $"Falta el contenido para {bauteilAnzahl} componente(s).";
            // The HTML paragraph gives the reason instead of repeating text: the content value is
            // needed to size the diaphragm expansion vessel.
            return new DitaText(
                text,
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
        <p class=""p"">La especificación del contenido es necesaria para el correcto diseño del depósito de expansión de diafragma.</p>
    </div>
  </body>
</html>",
                        nameof(FehlendeVolumenAngabe));
        }
    }
}
