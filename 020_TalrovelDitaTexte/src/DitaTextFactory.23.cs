/*
 * Builds Spanish diagnostic messages about rings, pressure stages, pressure limits, water content
 * and flushing paths, each returned as a DitaText that carries a short title, a small HTML page
 * and a key. Every method is static and keeps no state. It inserts any string arguments into fixed
 * wording, wraps a body paragraph in the same HTML skeleton and passes title, page and its own
 * method name to the DitaText constructor. Calls do not depend on each other and can happen in any
 * order. Numbers and units arrive already formatted as strings and are inserted verbatim.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  /// <summary>
  /// Each factory method pairs a title with a page. Most bodies restate or expand the title, while
  /// a few put a checklist in the body and keep measured values only in the title.
  /// </summary>
  public static class DitaTextFactory
  {
    /// <summary>
    /// Reports several rings between outlet and inlet. The count string appears only in the title,
    /// and the body text is the same for every count; for example, anzahlRinge "3" gives a title
    /// containing "Se reconocieron 3".
    /// </summary>
    public static DitaText EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt(string anzahlRinge)
    {
      var DitaTextTitle = $@"Se reconocieron {anzahlRinge} se reconocieron anillos entre la salida y la entrada. [TELVIRO]";
      // The page is a verbatim interpolated string, so "" becomes one quote and {{ }} around the
      // CSS rule become literal braces. Dropping the $ would leave the braces doubled in the
      // output and print any hole literally. Because the literal opens before a line break, the
      // page starts with a newline taken from the source file's line endings.
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Compruebe el tendido de cables del anillo y verifique que no haya conexiones no autorizadas. El anillo no debe estar conectado a la red eléctrica."}</p>
    </div>
  </body>
</html>";
      // The third argument is the method's own name via nameof, so renaming the method also
      // changes the key stored in the DitaText.
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt));
    }

    /// <summary>
    /// Constant message with no parameters. The title states where the filter was planned, while
    /// the body gives the placement rule and its reason.
    /// </summary>
    public static DitaText FilterHinterDruckregulierungseinheitNichtEmpfohlen()
    {
      var DitaTextTitle = "El filtro se planificó después del cambio de etapa de presión. [TELVIRO]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"El filtro debe instalarse antes de la DEA o del reductor de presión para evitar el desgaste de los accesorios y reducir las pérdidas de presión."}</p>
    </div>
  </body>
</html>";
      // Same construction as every other method: title, page, then nameof of this method as the
      // key.
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(FilterHinterDruckregulierungseinheitNichtEmpfohlen));
    }

    /// <summary>
    /// Title and body carry the same sentence; only the title adds the bracketed tag.
    /// </summary>
    public static DitaText ImRingDuerfenNurVavVerwendetWerden()
    {
      var DitaTextTitle = "En el anillo sólo puede utilizarse VAV. [TELVIRO]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"En el anillo sólo puede utilizarse VAV."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(ImRingDuerfenNurVavVerwendetWerden));
    }

    /// <summary>
    /// Fixed internal-error message whose title and body are identical and carry no bracketed tag.
    /// The $@ prefixes have no holes, so the text is used exactly as written.
    /// </summary>
    public static DitaText Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden()
    {
      var DitaTextTitle = $@"Error interno: el sentido de circulación no debe modificarse al calcular la distribución del caudal volumétrico.";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Error interno: el sentido de circulación no debe modificarse al calcular la distribución del caudal volumétrico."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden));
    }

    /// <summary>
    /// Builds the sentence once in DruckverlustText and reuses it for title and body, so the two
    /// always match. With Druckverlust "12,5 mbar" both read "...una pérdida de carga de 12,5
    /// mbar."; a null argument interpolates as an empty string, leaving "de ." at the end.
    /// </summary>
    public static DitaText Internal_EsKonnteKeineNullstelleGefundenWerden(string Druckverlust)
    {
      // The outer verbatim string wraps one inner interpolated string and adds no text, so the
      // value equals the inner sentence.
      var DruckverlustText = $@"{$"No se pudo encontrar ningún punto cero. En su lugar, se calculó una pérdida de carga de {Druckverlust}."}";
      var DitaTextTitle = $@"{DruckverlustText}";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{DruckverlustText}"}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(Internal_EsKonnteKeineNullstelleGefundenWerden));
    }

    /// <summary>
    /// Appends a section label to a caller-supplied message. Fehlermeldung is inserted unchanged,
    /// so any closing punctuation has to come with it. With Fehlermeldung "No converge." and
    /// Durchgangsteilstrecke "TS 7", title and body both read "No converge. Sección de paso: TS
    /// 7.".
    /// </summary>
    public static DitaText Internal_HardyCross(string Fehlermeldung, string Durchgangsteilstrecke)
    {
      var DitaTextTitle = $@"{Fehlermeldung} Sección de paso: {Durchgangsteilstrecke}.";
      // The body repeats the title expression instead of reusing DitaTextTitle, so a wording
      // change has to be made in both places to keep them equal.
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{Fehlermeldung} Sección de paso: {Durchgangsteilstrecke}."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(Internal_HardyCross));
    }

    /// <summary>
    /// Fixed message with no parameters; the body repeats the title and neither carries a bracketed
    /// tag.
    /// </summary>
    public static DitaText KeinRingAbgangGefunden()
    {
      var DitaTextTitle = "Anillo no válido: no se ha encontrado ninguna tubería de salida del anillo.";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Anillo no válido: no se ha encontrado ninguna tubería de salida del anillo."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(KeinRingAbgangGefunden));
    }

    /// <summary>
    /// Five formatted strings go into the title only; the body lists what to check and shows none
    /// of the values. With ("2,0 m/s", "PWH", "2,4 m/s", "20", "1,2 l/s") the title ends "(2,4 m/s
    /// para DN 20 y 1,2 l/s).".
    /// </summary>
    public static DitaText MaximaleFliessgeschwindigkeitUeberschritten(string maximale_Fliessgeschwindigkeit, string Medium,
      string Fliessgeschwindigkeit, string Nennweite, string Volumenstrom)
    {
      // This sentence has no closing period; DitaTextTitle appends it, so the period appears only
      // in the title.
      var Fliessgeschwindigkeittext = $@"Máx. La velocidad máxima de flujo de {maximale_Fliessgeschwindigkeit} se sobrepasa en {Medium} sección principal de anillo ({Fliessgeschwindigkeit} para DN {Nennweite} y {Volumenstrom})";
      // cont joins a plain prefix to a verbatim list of four items, and the list markup goes into
      // the body paragraph as it is. Neither part has holes despite the $ prefixes.
      var cont = $"Compruebe " +
        $@"    <ul>
  <li>los materiales de tubería utilizados</li>
  <li>la determinación de los diámetros nominales</li>
  <li>los caudales</li>
  <li>el trazado de las tuberías</li>
</ul>";
      var DitaTextTitle = $@"{Fliessgeschwindigkeittext}.";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{cont}"}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(MaximaleFliessgeschwindigkeitUeberschritten));
    }

    /// <summary>
    /// maximaler_Wasserinhalt names the rule and tatsaechlicher_WasserInhalt the measured content;
    /// both appear only in the title, before the bracketed reference. With ("X", "4,1 l") the title
    /// reads "La regla X se supera ... PWC (4,1 l). [...]".
    /// </summary>
    public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten(string maximaler_Wasserinhalt,
      string tatsaechlicher_WasserInhalt)
    {
      // The two parts are joined with +, and the space before the parenthesis sits at the end of
      // the first part; it must stay if the literal is split differently.
      var DitaTextTitle = $@"La regla {maximaler_Wasserinhalt} se supera en la tubería de conexión individual PWC " +
        $"({tatsaechlicher_WasserInhalt}). [DIN 1988-200 | Párr. 8.1]";
      // The body paragraph is two literals joined inside the hole. The trailing spaces of the
      // second part end up in the HTML just before the closing paragraph tag.
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, compruebe la longitud de la tubería y el diámetro nominal o planificar un flujo forzado a " +
        $@"través de la circulación (PWH) o la tecnología de lavado (PWC).   "}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(MaximalZulaessigerPwcWasserinhaltUeberschritten));
    }

    /// <summary>
    /// Success counterpart of the previous method. It takes only the rule name, which appears in
    /// both title and body, and the bracketed reference stays in the title.
    /// </summary>
    public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten_Success(string maximaler_Wasserinhalt)
    {
      var DitaTextTitle = $@"La regla {maximaler_Wasserinhalt} se cumple para todas las tuberías de conexión individual PWC. " +
        $"[DIN 1988-200 | Párr. 8.1]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La regla {maximaler_Wasserinhalt} se cumple para todas las tuberías de conexión individual PWC."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(MaximalZulaessigerPwcWasserinhaltUeberschritten_Success));
    }

    /// <summary>
    /// Four values go into the title only; the body is "Compruebe " followed by a fixed list of
    /// items to review. With ("5 bar", "PWC", "WC 1", "0,3 bar") the title reads "...de 5 bar se
    /// sobrepasa en la conexión PWC de WC 1 por 0,3 bar. [...]".
    /// </summary>
    public static DitaText MaximalZulaessigerRuhedruckUeberschritten(string maximaler_Druck, string Medium,
      string Bauteil, string Druckueberschuss)
    {
      // MaximalerDruckText holds only list markup with six items and no holes, even though it is
      // marked $@.
      var MaximalerDruckText = $@"    <ul>
  <li>la presión mínima de alimentación de la etapa de presión</li>
  <li>la presión máxima de reposo de los consumidores en las opciones de diseño</li>
  <li>la altura geodésica del consumidor</li>
  <li>el trazado de las tuberías o la estructura de la red</li>
  <li>la presión mínima de suministro del consumidor</li>
  <li>la necesidad de un reductor de presión</li>
</ul>";
      // Argument order matters: Medium follows "conexión", Bauteil follows "de" and
      // Druckueberschuss follows "por", so swapping the last two would misplace component and
      // excess.
      var maximaler_Druck_Text = $@"La presión de reposo máxima admisible de {maximaler_Druck} se sobrepasa en la conexión {Medium} de {Bauteil} por {Druckueberschuss}. " +
        $@"[DIN EN 806-2 | Párr. 16.1]";
      var DitaTextTitle = $@"{maximaler_Druck_Text}";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Compruebe {MaximalerDruckText}"}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(MaximalZulaessigerRuhedruckUeberschritten));
    }

    /// <summary>
    /// Parameterless success message. The title adds the bracketed reference, and the body holds
    /// the bare sentence.
    /// </summary>
    public static DitaText MaximalZulaessigerRuhedruckUeberschritten_Success()
    {
      var DitaTextTitle = $@"La presión de reposo máxima admisible se mantiene en todos los puntos de toma. " +
        $"[DIN EN 806-2 | Párr. 16.1]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La presión de reposo máxima admisible se mantiene en todos los puntos de toma."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(MaximalZulaessigerRuhedruckUeberschritten_Success));
    }

    /// <summary>
    /// Fixed rule message about flushing paths that end at one B valve; the title carries the tag
    /// and the body omits it.
    /// </summary>
    public static DitaText MehrAlsEineDruckstufeInSpuelAnlage()
    {
      var DitaTextTitle = $@"Todas las vías de flujo que terminan en la misma válvula B deben pertenecer a la misma etapa de presión. [TELVIRO]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Todas las vías de flujo que terminan en la misma válvula B deben pertenecer a la misma etapa de presión."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(MehrAlsEineDruckstufeInSpuelAnlage));
    }

    /// <summary>
    /// Nennweite1 is the size stated as larger and Nennweite2 that of the preceding section, so
    /// swapped arguments invert the statement. With ("32", "25") both texts read "...DN 32 es mayor
    /// que DN 25 de la sección anterior.".
    /// </summary>
    public static DitaText NennweitenVergroesserungImRing(string Nennweite1, string Nennweite2)
    {
      var DitaTextTitle = $@"Aumento del diámetro nominal en el anillo: DN {Nennweite1} es mayor que DN {Nennweite2} de la sección anterior.";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Aumento del diámetro nominal en el anillo: DN {Nennweite1} es mayor que DN {Nennweite2} de la sección anterior."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(NennweitenVergroesserungImRing));
    }

    /// <summary>
    /// regelName and Volumen appear in the title only, with a space but no period between the
    /// volume and the bracketed reference. With ("X", "3,4 l") the title contains "Volumen no
    /// circulante: 3,4 l [". The body explains what counts toward the volume and lists checks.
    /// </summary>
    public static DitaText PwhLeitungVerstoesstGegen3LiterRegel(string regelName, string Volumen)
    {
      var DitaTextTitle = $@"La regla {regelName} se sobrepasa en el recorrido del flujo. Volumen no circulante: {Volumen} " +
        $"[DIN 1988-200 | Párr. 9.1]";
      // The body paragraph joins an explanatory sentence ending in "Compruebe " with a verbatim
      // three-item list, so the list follows the word directly inside the paragraph.
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Para determinar el volumen se tienen en cuenta todas las secciones no circulantes del paso de caudal o del anillo. Compruebe " +
        $@"    <ul>
  <li>la conexión de un sistema de circulación</li>
  <li>el trazado de las tuberías</li>
  <li>las dimensiones de las secciones</li>
</ul>"}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(PwhLeitungVerstoesstGegen3LiterRegel));
    }

    /// <summary>
    /// Success counterpart. regelName appears in both title and body; in the body it is the bound
    /// that the non-circulating volume stays below.
    /// </summary>
    public static DitaText PwhLeitungVerstoesstGegen3LiterRegel_Success(string regelName)
    {
      var DitaTextTitle = $@"La regla {regelName} se cumple para todos los recorridos de flujo PWH. " +
        $"[DIN 1988-200 | Párr. 9.1]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"El volumen no circulante de los conductos de PWH es inferior a {regelName}."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(PwhLeitungVerstoesstGegen3LiterRegel_Success));
    }

    /// <summary>
    /// Fixed message with no parameters and no bracketed tag; title and body are the same sentence.
    /// </summary>
    public static DitaText RingleitungOhneZugehoerigeDruckstufe()
    {
      var DitaTextTitle = $@"Tubería anular sin etapa de presión asociada.";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tubería anular sin etapa de presión asociada."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(RingleitungOhneZugehoerigeDruckstufe));
    }

    /// <summary>
    /// The title reports a ring without an inspection shut-off, and the body gives a planning
    /// recommendation. No count of valves appears in either text, whatever the method name
    /// suggests.
    /// </summary>
    public static DitaText RingMussZweiVavsEnthalten()
    {
      var DitaTextTitle = $@"Anillo sin cierre de inspección. [TELVIRO]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Telviro recomienda planificar una VAV para fines de inspección en los tramos posteriores al divisor de flujo para redes de anillo."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(RingMussZweiVavsEnthalten));
    }

    /// <summary>
    /// The body hole holds plain literals joined with +. The list opens at the end of the first
    /// literal and its items and closing tag come in the verbatim second literal, so both parts
    /// must change together. The title and body word the same limitation differently.
    /// </summary>
    public static DitaText RingTstueckZapfprofilMessage()
    {
      var DitaTextTitle = $@"Los cálculos del perfil de derivación y del tiempo de expulsión no son compatibles con los recorridos de flujo con tes principales anulares.";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"El perfil de toma y la determinación del tiempo de eyección no son soportados para trayectorias de flujo con una te de línea anular. <ul>" +
            @"
  <li>No se calcula el tiempo de eyección tras el estancamiento.</li>
  <li>No se calcula la clase de confort VDI6003.</li>
</ul>"}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(RingTstueckZapfprofilMessage));
    }

    /// <summary>
    /// Fixed rule message for paths with cold-water circulation; the title adds the bracketed tag
    /// to the body sentence.
    /// </summary>
    public static DitaText SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
    {
      var DitaTextTitle = $@"Cada paso de agua con circulación de agua fría debe contener exactamente una válvula reguladora de agua fría. [TELVIRO]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Cada paso de agua con circulación de agua fría debe contener exactamente una válvula reguladora de agua fría."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten));
    }

    /// <summary>
    /// Same structure as the B-valve message below; only the valve letter differs, so the two
    /// should be edited together.
    /// </summary>
    public static DitaText SpuelfliesswegMussGenauEinAVentilEnthalten()
    {
      var DitaTextTitle = $@"Cada paso de agua debe contener exactamente una válvula de descarga A. [TELVIRO]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Cada paso de agua debe contener exactamente una válvula de descarga A."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(SpuelfliesswegMussGenauEinAVentilEnthalten));
    }

    /// <summary>
    /// Fixed rule message: the body is the title sentence without the bracketed tag.
    /// </summary>
    public static DitaText SpuelfliesswegMussGenauEinBVentilEnthalten()
    {
      var DitaTextTitle = $@"Cada paso de agua debe contener exactamente una válvula de descarga B. [TELVIRO]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Cada paso de agua debe contener exactamente una válvula de descarga B."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(SpuelfliesswegMussGenauEinBVentilEnthalten));
    }

    /// <summary>
    /// Fixed message with no bracketed tag; title and body are identical.
    /// </summary>
    public static DitaText SpuelfliesswegNichtMitPwcVerbunden()
    {
      var DitaTextTitle = $@"El inicio del recorrido del flujo de lavado no está vinculado a una sección PWC.";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"El inicio del recorrido del flujo de lavado no está vinculado a una sección PWC."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(SpuelfliesswegNichtMitPwcVerbunden));
    }

    /// <summary>
    /// Fixed message whose title ends with the bracketed tag and no period, while the body holds
    /// the bare sentence.
    /// </summary>
    public static DitaText SpuelleitungHinterRing()
    {
      var DitaTextTitle = $@"Las tuberías de descarga no se apoyan detrás de un anillo [TELVIRO]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Las tuberías de descarga no se apoyan detrás de un anillo"}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(SpuelleitungHinterRing));
    }

    /// <summary>
    /// The title states the rule, and the body tells how to resolve it. The body uses \" escapes in
    /// a regular interpolated string, so the property name appears in double quotes.
    /// </summary>
    public static DitaText SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt()
    {
      var DitaTextTitle = $@"Los consumidores relevantes para la descarga sólo están permitidos fuera de la red de tuberías anulares. [TELVIRO]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, elimine la propiedad \"Flushing-relevant\" en las propiedades de los componentes del consumidor o elimine la tecnología de descarga."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt));
    }

    /// <summary>
    /// The body sentence starts with a space inside the paragraph, so the rendered text may begin
    /// with that space.
    /// </summary>
    public static DitaText Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden()
    {
      var DitaTextTitle = $@"La armadura de medición Control-Plus no puede conectarse a un HS2. [TELVIRO]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" Por favor, seleccione un HS2 con medición de caudal volumétrico integrada."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden));
    }

    /// <summary>
    /// Fixed recommendation: the title names the missing inspection shut-off, and the body suggests
    /// the valve to plan.
    /// </summary>
    public static DitaText Spueltechnik_FehlendeAbsperrung()
    {
      var DitaTextTitle = $@"Unidad de lavado de terminales sin cierre de inspección. [TELVIRO]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Telviro recomienda planificar una válvula de asiento angular para fines de inspección en el apartado anterior para unidades de lavado terminales."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(Spueltechnik_FehlendeAbsperrung));
    }

    /// <summary>
    /// The title is verbatim, where "" yields one quote, while the body is a regular string using
    /// \"; both produce the same quoted "Sí", and only the title carries the tag.
    /// </summary>
    public static DitaText Spueltechnik_FehlenderMaster()
    {
      var DitaTextTitle = $@"No se ha asignado ningún maestro a una válvula, cambie la propiedad del control añadido a un componente a ""Sí"". [TELVIRO]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"No se ha asignado ningún maestro a una válvula, cambie la propiedad del control añadido a un componente a \"Sí\"."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(Spueltechnik_FehlenderMaster));
    }

    /// <summary>
    /// Mirrors the master message above with the same quoting and tag handling, so changes to one
    /// usually belong in the other too.
    /// </summary>
    public static DitaText Spueltechnik_FehlenderSlave()
    {
      var DitaTextTitle = $@"No se ha asignado un esclavo a ninguna válvula, cambie la propiedad del control añadido a un componente a ""Sí"". [TELVIRO]";
      var DitaTextContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"No se ha asignado un esclavo a ninguna válvula, cambie la propiedad del control añadido a un componente a \"Sí\"."}</p>
    </div>
  </body>
</html>";
      return new DitaText(DitaTextTitle, DitaTextContent, nameof(Spueltechnik_FehlenderSlave));
    }
  }
}
