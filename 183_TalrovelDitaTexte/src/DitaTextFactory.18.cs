/*
 * Builds Dutch user messages for a fixed set of conditions and returns each one as a DitaText that
 * holds a plain sentence, an HTML page and a lookup key. Every public method follows the same
 * three steps. It sets KEY to its own name, interpolates the caller's string arguments into the
 * plain sentence, then interpolates them again into a verbatim HTML template. Finally it passes
 * all three to the DitaText constructor in the order text, HTML, key. The methods share no state
 * and need no call order, and each call builds new strings. Every argument arrives as an already
 * formatted string, so units, rounding and number format are the caller's job.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  /// <summary>
  /// A static holder only, with nothing to construct. To add a message, copy one method whole and
  /// change KEY, the sentence and the paragraph together, because none of the three is derived from
  /// the others.
  /// </summary>
  public static class DitaTextFactory
  {
    /// <summary>
    /// The two fill pressures go only into the plain sentence. The HTML paragraph leaves them out
    /// and lists two things to check instead. It builds that list by joining non-verbatim strings
    /// whose "\r\n" escapes become real line breaks inside the paragraph.
    /// </summary>
    public static DitaText HZ_MAG_paMaxkleinerpaMin(string maximalerFülldruckInBar, string minimalerFülldruckInBar)
    {
      // KEY matches the method name character for character, and every method here keeps that
      // pairing, so a rename should change both.
      const string KEY = "HZ_MAG_paMaxkleinerpaMin";
      // Example: "3.0 bar" and "2.5 bar" give "De maximale vuldruk 3.0 bar van de MAG moet groter
      // zijn dan de minimale vuldruk 2.5 bar." A null argument interpolates as an empty string and
      // leaves a double space.
      string text = $"De maximale vuldruk {maximalerFülldruckInBar} van de MAG moet groter zijn dan de minimale vuldruk {minimalerFülldruckInBar}.";
      // The $@ prefix makes the template both verbatim and interpolated, so quotes inside it are
      // doubled. The CSS braces are doubled so they come out as single literal braces instead of
      // opening an interpolation hole. Because verbatim text is taken as written, the string
      // starts with a line break and keeps all its indentation.
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer het volgende:<ul>" +
  $"\r\n  <li>Selecteer een MAG-product met een groter nominaal volume</li>"+
  $"\r\n  <li>Controleer of de waterinhoud van het systeem correct is bewerkt</li>" +
  $"\r\n</ul>"}</p>
    </div>
  </body>
</html>";

      // The argument order is sentence, HTML, key. All three are strings, so swapping two of them
      // still compiles without complaint.
      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// The three strings feed only the plain sentence, which ends with a fixed bracketed tag. The
    /// HTML paragraph uses none of them and carries a fixed suggestion to look for a product with a
    /// larger nominal volume.
    /// </summary>
    public static DitaText HZ_MAG_Reflex_Empfehlung(string maximalerFülldruckInBar, string druckdifferenz, string vordruckInBar)
    {
      const string KEY = "HZ_MAG_Reflex_Empfehlung";
      // Example: "3.0 bar", "0.5 bar" and "2.0 bar" give "...vuldruk 3.0 bar van de MAG moet 0.5
      // bar groter zijn dan de voordruk van 2.0 bar...", so the difference string must carry its
      // own unit.
      string text =
$"De maximale vuldruk {maximalerFülldruckInBar} van de MAG moet {druckdifferenz} groter zijn dan de voordruk van {vordruckInBar} om een veilige watervoorziening te garanderen. [Reflex]";
      // The inner $"..." hole has no placeholders, so it only injects a constant sentence.
      // Otherwise the template matches the other methods.
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer of er een MAG product is met een groter nominaal volume."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Nothing is compared here. The caller decides when the condition holds and passes both
    /// temperatures as ready-made text.
    /// </summary>
    public static DitaText PrimaerRLtemperaturKleinerErrechneterRLtemperatur(string festgelegteRücklaufTemperatur, string errechneteSekundärRücklaufTemperatur)
    {
      const string KEY = "PrimaerRLtemperaturKleinerErrechneterRLtemperatur";
      // Example: "60 °C" and "65 °C" give "De ingestelde primaire teruglooptemperatuur van 60 °C
      // mag niet lager zijn dan de berekende secundaire teruglooptemperatuur van 65 °C."
      string text =
$"De ingestelde primaire teruglooptemperatuur van {festgelegteRücklaufTemperatur} mag niet lager zijn dan de berekende secundaire teruglooptemperatuur van {errechneteSekundärRücklaufTemperatur}.";
      // The paragraph gives a fixed instruction to adjust the primary return temperature and
      // includes neither argument.
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"     Pas de primaire retourtemperatuur dienovereenkomstig aan.   "}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// The single argument is the error-count limit as text. It appears in both the sentence and
    /// the HTML paragraph, so the two stay identical.
    /// </summary>
    public static DitaText AbbruchBauteilMerkmaleLaden(string maximale_erlaubte_Fehleranzahl)
    {
      const string KEY = "AbbruchBauteilMerkmaleLaden";
      // Example: "10" yields "...omdat er meer dan 10 fouten waren." The method does not count
      // errors itself.
      string text = $"Annulering Belasting component kenmerken, omdat er meer dan {maximale_erlaubte_Fehleranzahl} fouten waren.";
      // From here on, most methods repeat the plain sentence word for word inside the paragraph.
      // Editing one copy without the other makes the plain and HTML forms disagree.
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Annulering Belasting component kenmerken, omdat er meer dan {maximale_erlaubte_Fehleranzahl} fouten waren."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Same shape as the method above, with its own KEY and wording. The count string goes into
    /// both copies of the sentence.
    /// </summary>
    public static DitaText AbbruchDesLadensVonTeilstreckenmerkmalen(string FehlerAnzahl)
    {
      const string KEY = "AbbruchDesLadensVonTeilstreckenmerkmalen";
      // Example: FehlerAnzahl "5" gives "Annulering van het laden van sectiekenmerken, omdat er
      // meer dan 5 fouten waren."
      string text = $"Annulering van het laden van sectiekenmerken, omdat er meer dan {FehlerAnzahl} fouten waren.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Annulering van het laden van sectiekenmerken, omdat er meer dan {FehlerAnzahl} fouten waren."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Takes no arguments, so every call returns the same text, HTML and key. The $ prefix on the
    /// sentence has no holes and changes nothing.
    /// </summary>
    public static DitaText BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers()
    {
      const string KEY = "BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers";
      // The sentence contains accented characters. The template's META line declares UTF-8, so
      // whatever writes this HTML out as bytes has to use that encoding for them to display as
      // written.
      string text = $"De binnendiameter ontbreekt voor ten minste één isolatieschaal voor de isolatierij.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De binnendiameter ontbreekt voor ten minste één isolatieschaal voor de isolatierij."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// The component name sits between single quotes in both versions.
    /// </summary>
    public static DitaText DasBauteilIstBereitsImNetzwerkEnthalten(string Bauteil)
    {
      const string KEY = "DasBauteilIstBereitsImNetzwerkEnthalten";
      // Example: Bauteil "V1" gives "De component 'V1' is al opgenomen in het netwerk." An empty
      // or null name leaves just ''.
      string text = $"De component '{Bauteil}' is al opgenomen in het netwerk.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De component '{Bauteil}' is al opgenomen in het netwerk."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// details follows the colon directly with no separator, so the caller supplies any leading
    /// space or line break.
    /// </summary>
    public static DitaText ErgebnisKonnteNichtGespeichertWerden(string details)
    {
      const string KEY = "ErgebnisKonnteNichtGespeichertWerden";
      // Example: details " disk full" yields "...ontwerpresultaten: disk full". Without the
      // leading space the words run together.
      string text = $"Er is een fout opgetreden tijdens het opslaan van de ontwerpresultaten:{details}";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Er is een fout opgetreden tijdens het opslaan van de ontwerpresultaten:{details}"}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Wraps a message the caller already has. The component goes in quotes, and the message
    /// follows ": " unchanged.
    /// </summary>
    public static DitaText FehlerFuerBauteil(string Bauteil, string Fehlermeldung)
    {
      const string KEY = "FehlerFuerBauteil";
      // Example: "P3" and "te klein" give "Fout voor component 'P3': te klein".
      string text = $"Fout voor component '{Bauteil}': {Fehlermeldung}";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Fout voor component '{Bauteil}': {Fehlermeldung}"}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Both arguments are quoted in the output. The count of two sections is a fixed part of the
    /// sentence, not an argument.
    /// </summary>
    public static DitaText Internal_BauteilHatZweiTeilstreckenMitIdentischerId(string Bauteil, string Id)
    {
      const string KEY = "Internal_BauteilHatZweiTeilstreckenMitIdentischerId";
      // Example: Bauteil "T1" and Id "7" yield "Interne fout: component 'T1' heeft 2 secties met
      // identieke ID '7'." followed by a fixed second sentence.
      string text = $"Interne fout: component '{Bauteil}' heeft 2 secties met identieke ID '{Id}'. Het medium van de betrokken installatieonderdelen moet waarschijnlijk worden aangepast.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Interne fout: component '{Bauteil}' heeft 2 secties met identieke ID '{Id}'. Het medium van de betrokken installatieonderdelen moet waarschijnlijk worden aangepast."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// This and the next method differ only in KEY and the word "correct" in the sentence.
    /// </summary>
    public static DitaText Internal_BauteilNichtInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
    {
      const string KEY = "Internal_BauteilNichtInTeilstreckeEnthalten";
      // Example: "V2" and "S4" give "Interne fout: component 'V2' is niet opgenomen in sectie
      // 'S4'."
      string text = $"Interne fout: component '{Bauteil}' is niet opgenomen in sectie '{Teilstrecke}'.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Interne fout: component '{Bauteil}' is niet opgenomen in sectie '{Teilstrecke}'."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Has its own KEY, so this case stays distinguishable from the previous one by key even though
    /// the sentences are nearly the same.
    /// </summary>
    public static DitaText Internal_BauteilNichtKorrektInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
    {
      const string KEY = "Internal_BauteilNichtKorrektInTeilstreckeEnthalten";
      // Example: "V2" and "S4" give "...component 'V2' is niet correct opgenomen in sectie 'S4'."
      string text = $"Interne fout: component '{Bauteil}' is niet correct opgenomen in sectie '{Teilstrecke}'.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Interne fout: component '{Bauteil}' is niet correct opgenomen in sectie '{Teilstrecke}'."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Takes the shared ID first, then the two section names in the order passed. Swapping the
    /// section arguments swaps them in the sentence.
    /// </summary>
    public static DitaText Internal_DoppelteTeilstreckenId(string Id, string Teilstrecke1, string Teilstrecke2)
    {
      const string KEY = "Internal_DoppelteTeilstreckenId";
      // Example: "12", "A" and "B" produce "Interne fout: dubbele sectie ID '12': Sectie 'A' heeft
      // dezelfde ID als sectie 'B'."
      string text = $"Interne fout: dubbele sectie ID '{Id}': Sectie '{Teilstrecke1}' heeft dezelfde ID als sectie '{Teilstrecke2}'.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Interne fout: dubbele sectie ID '{Id}': Sectie '{Teilstrecke1}' heeft dezelfde ID als sectie '{Teilstrecke2}'."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// With no arguments, the message cannot say which section was involved.
    /// </summary>
    public static DitaText Internal_MediumDerTeilstreckeNichtErkannt()
    {
      const string KEY = "Internal_MediumDerTeilstreckeNichtErkannt";
      string text = $"Interne fout: medium van de sectie niet herkend.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Interne fout: medium van de sectie niet herkend."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// No arguments; returns the same fixed sentence in both forms on every call.
    /// </summary>
    public static DitaText Internal_UnbalancedDisposeOfDatabaseContainer()
    {
      const string KEY = "Internal_UnbalancedDisposeOfDatabaseContainer";
      string text = $"Ongebalanceerde afvoer van databankcontainer.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ongebalanceerde afvoer van databankcontainer."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Value is the unrecognised value already turned into text. The method never sees the enum
    /// type itself.
    /// </summary>
    public static DitaText Internal_UnknownEnumValue(string Value)
    {
      const string KEY = "Internal_UnknownEnumValue";
      // Example: Value "42" gives "Onbekende enumwaarde in converter, waarde is '42'."
      string text = $"Onbekende enumwaarde in converter, waarde is '{Value}'.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Onbekende enumwaarde in converter, waarde is '{Value}'."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// propertyName comes first and datensatz second, matching their order in the sentence.
    /// </summary>
    public static DitaText MissingDataMessage(string propertyName, string datensatz)
    {
      const string KEY = "MissingDataMessage";
      // Example: "Length" and "R7" give "Er is geen waarde opgegeven voor de eigenschap 'Length'
      // voor het gegevensrecord 'R7'."
      string text = $"Er is geen waarde opgegeven voor de eigenschap '{propertyName}' voor het gegevensrecord '{datensatz}'.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Er is geen waarde opgegeven voor de eigenschap '{propertyName}' voor het gegevensrecord '{datensatz}'."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// With no arguments, the message cannot name the affected section. The sentence and paragraph
    /// are identical fixed text.
    /// </summary>
    public static DitaText TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde()
    {
      const string KEY = "TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde";
      string text = $"De kenmerken van de doorsnede kunnen niet worden overgezet omdat het kopieerproces de structuur van de doorsnede heeft veranderd.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De kenmerken van de doorsnede kunnen niet worden overgezet omdat het kopieerproces de structuur van de doorsnede heeft veranderd."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Fixed text with no arguments. The sentence does not say which section or which media are
    /// involved.
    /// </summary>
    public static DitaText UnzulaessigerWechselDesMediums()
    {
      const string KEY = "UnzulaessigerWechselDesMediums";
      string text = $"Ongeoorloofde verandering van medium binnen de sectie.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ongeoorloofde verandering van medium binnen de sectie."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Four strings go into one sentence in this order: error text, line number, line content, file
    /// name. The line number arrives as a string, so the caller chooses its format.
    /// </summary>
    public static DitaText VdiImportFehler(string FehlerText, string ZeilenNummer, string ZeilenInhalt, string Dateiname)
    {
      const string KEY = "VdiImportFehler";
      // Example: "onbekend veld", "17", "X;Y" and "net.txt" produce "Fout: onbekend veld in regel
      // [17]: X;Y van het bestand net.txt." The file name is not quoted here, unlike in the method
      // below.
      string text = $"Fout: {FehlerText} in regel [{ZeilenNummer}]: {ZeilenInhalt} van het bestand {Dateiname}.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Fout: {FehlerText} in regel [{ZeilenNummer}]: {ZeilenInhalt} van het bestand {Dateiname}."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// The method never touches the file system; it only words the message, with Dateiname in
    /// quotes.
    /// </summary>
    public static DitaText ZuLadendeDateiExistiertNicht(string Dateiname)
    {
      const string KEY = "ZuLadendeDateiExistiertNicht";
      // Example: "a.txt" gives "Het bestand 'a.txt' dat moet worden geladen, bestaat niet."
      string text = $"Het bestand '{Dateiname}' dat moet worden geladen, bestaat niet.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Het bestand '{Dateiname}' dat moet worden geladen, bestaat niet."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// No arguments, and the same sentence in both forms. It contains an accented character, so the
    /// UTF-8 declaration in the template applies here too.
    /// </summary>
    public static DitaText ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt()
    {
      const string KEY = "ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt";
      string text = $"Er is een CAD-document nodig om de coördinaten te transformeren.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Er is een CAD-document nodig om de coördinaten te transformeren."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Takes three strings: the limit time, the stagnation time and the measured time. The sentence
    /// appends the unit letters s and h itself, so the caller passes bare numbers.
    /// </summary>
    public static DitaText AusstosszeitUeberschreitetGrenzwert(string maximale_Ausstosszeit, string maximale_Stagnationszeit, string Austosszeit)
    {
      const string KEY = "AusstosszeitUeberschreitetGrenzwert";
      // Example: "30", "4" and "45" give "De maximale uitwerptijd van 30s na 4h stagnatie werd
      // overschreden (uitwerptijd: 45s)." plus the bracketed reference. Passing "30 s" would print
      // "30 ss".
      string text = $"De maximale uitwerptijd van {maximale_Ausstosszeit}s na {maximale_Stagnationszeit}h stagnatie werd overschreden (uitwerptijd: {Austosszeit}s). [DIN 1988-200 | Paragraaf 3.6]";
      // The HTML body drops all three values and the bracketed reference and shows a checklist
      // instead. Its items are joined with "\r\n" escapes that become line breaks inside the
      // paragraph.
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer     <ul>"+
  $"\r\n  <li>de omgevingstemperaturen</li>"+
  $"\r\n  <li>de afmetingen en lengte van het stilstaande volume van de secties</li>"+
  $"\r\n  <li>de leidingen met gedwongen doorstroming (PWH-circulatie of PWC-spoeltechniek)</li>"+
  $"\r\n  <li>de technische gegevens van de consument</li>"+
  $"\r\n</ul>"}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// The counterpart of the method above for the passing case. It takes two strings and no
    /// measured time.
    /// </summary>
    public static DitaText AusstosszeitUeberschreitetGrenzwert_Success(string maximale_Ausstosszeit, string maximale_Stagnationszeit)
    {
      const string KEY = "AusstosszeitUeberschreitetGrenzwert_Success";
      // The same s and h units are appended here. With "30" and "4" the sentence reads
      // "...uitwerptijd van 30s na 4h stagnatie wordt aangehouden...".
      string text = $"De maximale uitwerptijd van {maximale_Ausstosszeit}s na {maximale_Stagnationszeit}h stagnatie wordt aangehouden voor alle relevante PWC en PWH stromingstrajecten. [DIN EN 806-2 | Paragraaf 3.6]";
      // The paragraph repeats the sentence without its bracketed reference, so the plain text and
      // the HTML differ at the end.
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De maximale uitwerptijd van {maximale_Ausstosszeit}s na {maximale_Stagnationszeit}h stagnatie wordt aangehouden voor alle relevante PWC en PWH stromingstrajecten."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Bauteil is placed at the very start of both copies of the sentence, ahead of a fixed clause.
    /// </summary>
    public static DitaText AVentilInMehrAlsEinemSpuelFliessweg(string Bauteil)
    {
      const string KEY = "AVentilInMehrAlsEinemSpuelFliessweg";
      string text = $"{Bauteil}' is opgenomen in meer dan één spoelstroompad.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{Bauteil}' is opgenomen in meer dan één spoelstroompad."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// This and the three methods below form a set about an unconnected ring-line port, each with
    /// its own KEY. In all four, the plain sentence states the problem and the paragraph tells the
    /// user to connect the port.
    /// </summary>
    public static DitaText BitteSchliessenSieDenAbgangDesStroemungsteilersAn()
    {
      const string KEY = "BitteSchliessenSieDenAbgangDesStroemungsteilersAn";
      // This sentence uses "aansluiting". Its paragraph, unlike the other three, has no "van de
      // ring".
      string text = $"De aansluiting van de ringleiding is niet aangesloten op het leidingnetwerk.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Sluit de aansluiting van de stromingsdeler of het T-stuk aan op het leidingnetwerk."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Same pattern for the outlet, with "uitlaat" in the sentence and "uitgang" in the paragraph.
    /// </summary>
    public static DitaText BitteSchliessenSieDenAusgangDesStroemungsteilersAn()
    {
      const string KEY = "BitteSchliessenSieDenAusgangDesStroemungsteilersAn";
      string text = $"De uitlaat van de ringleiding is niet aangesloten op het leidingnetwerk.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Sluit de uitgang van de stromingsdeler of het T-stuk van de ring aan op het leidingnetwerk."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// Same pattern for the inlet, with "inlaat" in both the sentence and the paragraph.
    /// </summary>
    public static DitaText BitteSchliessenSieDenEingangDesStroemungsteilersAn()
    {
      const string KEY = "BitteSchliessenSieDenEingangDesStroemungsteilersAn";
      string text = $"De inlaat van de ringleiding is niet aangesloten op het leidingnetwerk.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Sluit de inlaat van de stromingsdeler of het T-stuk van de ring aan op het leidingnetwerk."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }

    /// <summary>
    /// The last of the four, with "toegang" in the sentence and "ingang" in the paragraph. Like the
    /// others it takes no arguments and returns the same result on every call.
    /// </summary>
    public static DitaText BitteSchliessenSieDenZugangDesStroemungsteilersAn()
    {
      const string KEY = "BitteSchliessenSieDenZugangDesStroemungsteilersAn";
      string text = $"De toegang van de ringleiding is niet aangesloten op het leidingnetwerk.";
      string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Sluit de ingang van de stromingsdeler of het T-stuk van de ring aan op het leidingnetwerk."}</p>
    </div>
  </body>
</html>";

      return new DitaText(text, ditaText, KEY);
    }
  }
}
