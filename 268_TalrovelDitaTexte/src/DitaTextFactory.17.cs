/*
 * Builds DitaText messages that report the results of checks on water installations, such as
 * whether a sampling point exists, whether a ring main has turbulent flow, and whether a
 * simulation is still needed. Each static method puts its string arguments into a one-line plain
 * repair text and into a small fixed HTML page. It then pairs the two with an identifier taken
 * from its own method name. Most methods come in pairs, one reporting an item as missing and the
 * other as present. The methods share no state, so they can be called in any order, and each call
 * returns a new DitaText.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  /// <summary>
  /// Static class with no fields. Every method is a pure builder whose output depends only on its
  /// arguments, so calls are independent of each other and can run at the same time without
  /// coordination.
  /// </summary>
  public static class DitaTextFactory
  {
    /// <summary>
    /// Reports a missing sampling point after the booster system named by the argument. The
    /// argument is inserted unchanged into both the repair text and the HTML paragraph; a null
    /// argument is rendered as an empty string by interpolation rather than throwing. For example,
    /// "DEA-1" gives "... trykforøger-system DEA-1 ikke tilgængelig. [...]".
    /// </summary>
    public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
    {
      // The plain repair text ends with a bracketed reference tag. The HTML paragraph below does
      // not carry that tag, so only this text shows it.
      string reparaturtext = $"PWC-prøvetagningspunkt efter trykforøger-system {druckerhöhungsanlage} ikke tilgængelig. [DIN EN 806-2 | Afsnit 12.2.5]";
      // Verbatim interpolated literal. Doubled quotes ("") become single quotes in the output, and
      // {{ }} become the literal braces of the CSS rule; undoubled braces would be read as an
      // interpolation hole and fail to compile. The literal begins right after $@", so the
      // resulting HTML starts with a line break before <html>. The paragraph text is a separate
      // literal from the repair text, so changing the wording of one does not change the other.
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-prøvetagningspunkt efter booster-sæt {druckerhöhungsanlage} Ikke tilgængelig." }</p>
    </div>
  </body>
</html>";
      // nameof produces the method's name as a constant string at compile time, so the id always
      // matches the method name. Renaming the method changes the id, and any caller that compares
      // ids as strings would then see a different value.
      string id = nameof(TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden);
      // The constructor takes three strings by position: repair text, HTML, id. Because all three
      // share a type, the compiler would not catch two of them being swapped.
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// Counterpart of the missing-booster method: the repair text and the paragraph are the same
    /// except that the word "ikke" is left out, so the message reports the sampling point as
    /// present.
    /// </summary>
    public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
    {
      // Same booster name and reference tag as the missing variant; only the presence wording
      // differs.
      string reparaturtext = $"PWC-prøvetagningspunkt efter trykforøger-system {druckerhöhungsanlage} tilgængelig. [DIN EN 806-2 | Afsnit 12.2.5]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-prøvetagningspunkt efter trykforøger-system {druckerhöhungsanlage} tilgængelig." }</p>
    </div>
  </body>
</html>";
      // The id has the same form as the id in the missing variant. The ids of a pair differ only
      // by the "Nicht" part of the name.
      string id = nameof(TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }
    /// <summary>
    /// Reports a missing sampling point after the water-softening plant. The plant name appears in
    /// both the repair text and the HTML, as in the booster pair above.
    /// </summary>
    public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
    {
      // Example: "WEA 2" gives "PWC-prøvetagningspunkt Efter blødgøringsanlæg WEA 2 Ikke
      // tilgængelig. [...]".
      string reparaturtext = $"PWC-prøvetagningspunkt Efter blødgøringsanlæg {wasserenthärtungsanlage} Ikke tilgængelig. [DIN EN 806-2 | Afsnit 12.2.5]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-prøvetagningspunkt Efter blødgøringsanlæg {wasserenthärtungsanlage} Ikke tilgængelig."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// Present variant of the softening-plant check after the plant; the text lacks "ikke".
    /// </summary>
    public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
    {
      string reparaturtext = $"PWC-prøvetagningspunkt efter blødgøringsanlæg {wasserenthärtungsanlage} tilgængelig. [DIN EN 806-2 | Afsnit 12.2.5]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-prøvetagningspunkt efter blødgøringsanlæg {wasserenthärtungsanlage} tilgængelig."}</p>
    </div>
  </body>
</html>";
      // The identifier contains "ä", because nameof keeps the characters of the identifier as
      // written. Code that stores or compares these ids has to handle non-ASCII text.
      string id = nameof(TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }
    /// <summary>
    /// Reports a missing sampling point after the water meter. The parameter is spelled with "ae",
    /// but only the method name, which has "ä", reaches the id.
    /// </summary>
    public static DitaText TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden(string wasserzaehler)
    {
      // Example: "WZ-01" gives "PWC-prøvetagningspunkt efter vandmåler WZ-01 ikke tilgængelig.
      // [...]".
      string reparaturtext = $"PWC-prøvetagningspunkt efter vandmåler {wasserzaehler} ikke tilgængelig. [DIN EN 806-2 | Afsnit 12.2.5]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-prøvetagningspunkt efter vandmåler {wasserzaehler} Ikke tilgængelig."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// Present variant of the water-meter check; the wording drops "ikke" in both texts.
    /// </summary>
    public static DitaText TW_PwcProbenahmestelleNachWasserzählerVorhanden(string wasserzaehler)
    {
      string reparaturtext = $"PWC-prøvetagningspunkt efter vandmåler {wasserzaehler} tilgængelig. [DIN EN 806-2 | Afsnit 12.2.5]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-prøvetagningspunkt efter vandmåler {wasserzaehler} tilgængelig."}</p>
    </div>
  </body>
</html>";
      // The id is taken from this method's own name, so it differs from the missing variant's id
      // by the "Nicht" part.
      string id = nameof(TW_PwcProbenahmestelleNachWasserzählerVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// "Vor" variants place the sampling point upstream of the booster system instead of after it.
    /// The texts use "opstrøms for" where the "Nach" methods use "efter".
    /// </summary>
    public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
    {
      // Same bracketed reference tag as the downstream booster methods, so output from either
      // group carries the same tag.
      string reparaturtext = $"PWC-prøvetagningspunkt opstrøms for trykforøger-systemet {druckerhöhungsanlage} ikke tilgængelig. [DIN EN 806-2 | Afsnit 12.2.5]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-prøvetagningspunkt opstrøms for trykforøgende system {druckerhöhungsanlage} Ikke tilgængelig."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// Present variant of the upstream booster check.
    /// </summary>
    public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
    {
      string reparaturtext = $"PWC-prøvetagningspunkt opstrøms for trykforøger-system {druckerhöhungsanlage} tilgængelig. [DIN EN 806-2 | Afsnit 12.2.5]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-prøvetagningspunkt opstrøms for trykforøgende system {druckerhöhungsanlage} tilgængelig."}</p>
    </div>
  </body>
</html>";
      // nameof keeps this id in step with the method name; no separate id literal has to be kept
      // up to date.
      string id = nameof(TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }
    /// <summary>
    /// Reports a missing sampling point upstream of the softening plant. The plant name is inserted
    /// in both the repair text and the HTML.
    /// </summary>
    public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
      {
      // Example: "WEA 2" gives "PWC-prøvetagningspunkt opstrøms for blødgøringsanlægget WEA 2 ikke
      // tilgængelig. [...]".
      string reparaturtext = $"PWC-prøvetagningspunkt opstrøms for blødgøringsanlægget {wasserenthärtungsanlage} ikke tilgængelig. [DIN EN 806-2 | Afsnit 12.2.5]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-prøvetagningspunkt opstrøms for blødgøringsanlægget {wasserenthärtungsanlage} Ikke tilgængelig."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden);
      return new DitaText(reparaturtext, mangel, id);
      }

    /// <summary>
    /// Present variant of the upstream softening check. Its HTML paragraph uses different wording
    /// for the plant than its repair text, because the two are separate literals.
    /// </summary>
    public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
    {
      string reparaturtext = $"PWC-prøvetagningspunkt opstrøms for blødgøringsanlægget {wasserenthärtungsanlage} tilgængelig. [DIN EN 806-2 | Afsnit 12.2.5]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-prøvetagningspunkt opstrøms for vandblødgøringsanlæg {wasserenthärtungsanlage} tilgængelig."}</p>
    </div>
  </body>
</html>";
      // The id comes from the method name through nameof, as in every method here.
      string id = nameof(TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }
    /// <summary>
    /// Reports a missing hot-water circulation sampling point at the connection to the circulation
    /// collector. The argument is a section number and is shown inside parentheses after "TS-nr: ";
    /// for example, "12" gives "(TS-nr: 12)".
    /// </summary>
    public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden(string teilstreckennummer)
    {
      // The caller passes the section number already formatted as a string; no formatting or
      // validation happens here.
      string reparaturtext = $"PWH-C prøvetagningspunkt med tilslutning til cirkulationsmanifold (TS-nr: {teilstreckennummer}) ikke tilgængelig. [DIN EN 806-2 | Afsnit 12.2.5]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWH-C prøvetagningspunkt til tilslutning til cirkulationsmanifold (TS-nr: {teilstreckennummer}) ikke tilgængelig."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// Present variant of the circulation-collector check; the texts drop "ikke".
    /// </summary>
    public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden(string teilstreckennummer)
    {
      // The section number is interpolated as given. An empty string leaves the parentheses with
      // nothing after the label.
      string reparaturtext = $"PWH-C prøvetagningspunkt med tilslutning til cirkulationsmanifold (TS nr: {teilstreckennummer}) tilgængelig. [DIN EN 806-2 | Afsnit 12.2.5]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWH-C prøvetagningspunkt til tilslutning til cirkulationsmanifold (TS-nr: {teilstreckennummer}) tilgængelig."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }
    /// <summary>
    /// Reports a missing sampling point in the least favourable circulation circuit, identified by
    /// its section number.
    /// </summary>
    public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden(string teilstreckennummer)
    {
      // Example: "7" gives "... cirkulationskredsløb (TS-nr: 7) ikke tilgængelig. [...]".
      string reparaturtext = $"PWH-C-prøvetagningscelle i det mindst gunstige cirkulationskredsløb (TS-nr: {teilstreckennummer}) ikke tilgængelig. [DIN EN 806-2 | Afsnit 12.2.5]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWH-C-prøvetagningscelle i det mindst fordelagtige cirkulationskredsløb (TS-nr: {teilstreckennummer}) ikke tilgængelig."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// Present variant of the least-favourable-circuit check. Here the present wording is "til
    /// stede", which replaces "ikke tilgængelig" entirely rather than only dropping "ikke".
    /// </summary>
    public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden(string teilstreckennummer)
    {
      // The reference tag is the same as in the missing variant, so the pair differs only in its
      // presence wording.
      string reparaturtext = $"PWH-C-prøvetagningscelle i det mindst gunstige cirkulationskredsløb (TS-nr: {teilstreckennummer}) til stede. [DIN EN 806-2 | Afsnit 12.2.5]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWH-C-prøvetagningscelle i det mindst fordelagtige cirkulationskredsløb (TS-nr: {teilstreckennummer}) til stede."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }
    /// <summary>
    /// Reports a missing sampling point before the circulation pump named by the argument. This
    /// pump pair carries a different bracketed reference tag from the sampling-point methods above
    /// it.
    /// </summary>
    public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden(string pumpe)
    {
      // Example: "P1" gives "PWH-C-prøvetagningspunkt før cirkulationspumpe P1 ikke tilgængelig.
      // [...]".
      string reparaturtext = $"PWH-C-prøvetagningspunkt før cirkulationspumpe {pumpe} ikke tilgængelig. [DIN 1988-200 | Afsnit 3.9]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWH-C-prøvetagningspunkt opstrøms for cirkulationspumpe {pumpe} Ikke tilgængelig."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// Present variant of the circulation-pump check; the texts have no "ikke".
    /// </summary>
    public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden(string pumpe)
    {
      string reparaturtext = $"PWH-C prøvetagningspunkt foran cirkulationspumpen {pumpe} tilgængelig. [DIN 1988-200 | afsnit 3.9]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWH-C-prøvetagningspunkt opstrøms for cirkulationspumpen {pumpe} tilgængelig."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }
    /// <summary>
    /// Reports a missing hot-water sampling point at the outlet of the water heater named by the
    /// argument. The name follows "ved udløbet af" in the repair text.
    /// </summary>
    public static DitaText TW_PwhProbenahmestelleAustrittTweNichtVorhanden(string trinkwassererwärmer)
    {
      // Example: "TWE 1" gives "PWH-prøvetagningspunkt ved udløbet af TWE 1 ikke tilgængelig.
      // [...]".
      string reparaturtext = $"PWH-prøvetagningspunkt ved udløbet af {trinkwassererwärmer} ikke tilgængelig. [DIN 1988-200 | Afsnit 3.9]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWH-prøvetagningspunkt ved udløbet af {trinkwassererwärmer} ikke tilgængelig."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_PwhProbenahmestelleAustrittTweNichtVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// Present variant of the heater-outlet check.
    /// </summary>
    public static DitaText TW_PwhProbenahmestelleAustrittTweVorhanden(string trinkwassererwärmer)
    {
      string reparaturtext = $"PWH-prøvetagningspunkt ved udløbet af {trinkwassererwärmer} tilgængelig. [DIN 1988-200 | Afsnit 3.9]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWH-prøvetagningspunkt ved udløbet fra {trinkwassererwärmer} tilgængelig."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_PwhProbenahmestelleAustrittTweVorhanden);
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// Builds the message for a ring main without turbulent flow. The two arguments appear only in
    /// the repair text. The HTML carries a fixed checklist that does not vary with the input.
    /// </summary>
    public static DitaText TW_RingNichtTurbulentDurchstroemt(string erforderlicherVolumenstrom, string erreichterAnteil)
    {
      // The share argument is followed by " %", so the caller passes a bare number. For example,
      // "2.4 l/min" and "35" give "... af 2.4 l/min eller 35 % af V nedstrøms ...". Passing "35 %"
      // would print the percent sign twice.
      string reparaturtext = $"En turbulent strømning gennem ringen er resultatet af en nedstrøms ekstraktion af {erforderlicherVolumenstrom} eller {erreichterAnteil} % af V nedstrøms for flowdeleren. [TELVIRO]";
      // The paragraph is a nested $@ verbatim string with no holes, holding three headed <ul>
      // lists. Its line breaks and the runs of spaces before each <ul> are copied into the HTML
      // exactly as written.
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Vær venlig at tjekke: Geometrisk design     <ul>
  <li>Svarer rørføringen på tegningen til den, der faktisk er planlagt?</li>
  <li>Kan ringene deles for at reducere ringlængderne?</li>
  <li>Hvor mange forbrugere forsynes af ringledningen, brug om nødvendigt en stub med automatisk skylleanordning?</li>
</ul>Reducer modstanden i ringen     <ul>
  <li>Er alle længder, nedbøjninger og vandtilgangstemperaturer (hustilslutning) blevet indtastet korrekt?</li>
  <li>Er det rørmateriale, der skal bruges, blevet indstillet?</li>
  <li>Er rørmaterialet installeret i stænger eller ruller?</li>
  <li>Skal der bruges bøjninger eller fittings?</li>
  <li>Er T-stykkerne planlagt i henhold til deres flowretning? T-stykke i passagen eller T-stykke i udløbet?</li>
  <li>Analyser tryktabene i ringledningen, og reducer om nødvendigt flowhastighederne i ringledningen.</li>
</ul>Øg aftapningen nedstrøms     <ul>
  <li>Vælg flowbegrænseren på den automatiske skylleanordning.</li>
  <li>Tilslut permanente forbrugere nedstrøms for ringen.</li>
</ul>"}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_RingNichtTurbulentDurchstroemt);
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// Variant of the ring message in which the required value is a flush volume flow from a
    /// flushing device. Only that one value is taken, and the repair text carries no bracketed
    /// reference tag.
    /// </summary>
    public static DitaText TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(string erforderlicherVolumenstrom)
    {
      // Example: "3 l/min" gives "... skyllevolumenstrøm på 3 l/min).".
      string reparaturtext = $"En turbulent strømning gennem ringen er resultatet af en skyllevolumenstrøm på {erforderlicherVolumenstrom}).";
      // The checklist here is its own copy of the one in the previous method, with slightly
      // different wording. An edit to one list does not reach the other.
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Se venligst efter: Geometrisk design     <ul>
  <li>Svarer rørføringen på tegningen til den, der faktisk er planlagt?</li>
  <li>Kan ringene deles for at reducere ringlængderne?</li>
  <li>Hvor mange forbrugere forsynes af ringkredsen, brug om nødvendigt en stub med automatisk skylleanordning?</li>
</ul>Reducer modstanden i ringen     <ul>
  <li>Er alle længder, nedbøjninger og vandtilgangstemperaturer (hustilslutning) blevet indtastet korrekt?</li>
  <li>Er det rørmateriale, der skal bruges, blevet indstillet?</li>
  <li>Er rørmaterialet installeret i stænger eller ruller?</li>
  <li>Skal der bruges bøjninger eller fittings?</li>
  <li>Er T-stykkerne planlagt i henhold til deres flowretning? T-stykke i passagen eller T-stykke i udløbet?</li>
  <li>Analyser tryktabene i ringledningen, og reducer om nødvendigt flowhastighederne i ringledningen.</li>
</ul>Øg aftapningen nedstrøms     <ul>
  <li>Vælg flowbegrænseren på den automatiske skylleanordning.</li>
  <li>Tilslut permanente forbrugere nedstrøms for ringen.</li>
</ul>"}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung);
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// Takes no arguments, so every call yields the same texts. It reports that shut-off valves are
    /// missing around a pipe separator.
    /// </summary>
    public static DitaText TW_RohrTrennerAbsperrungFehlt()
    {
      // Plain literal without $, so braces here would be printed as written. The HTML below is
      // still interpolated, which is why its CSS braces are doubled.
      string reparaturtext = "Der skal være afspærringsventiler direkte opstrøms og nedstrøms for rørseparatoren til vedligeholdelsesarbejde. [TELVIRO]";
      // The paragraph is a nested interpolated string with no holes; it contributes fixed text
      // only.
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Telviro anbefaler at planlægge en afspærring til vedligeholdelsesarbejde opstrøms og nedstrøms for en rørseparator."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_RohrTrennerAbsperrungFehlt);
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// Also takes no arguments; it reports that a dirt trap is missing ahead of a separation
    /// station.
    /// </summary>
    public static DitaText TW_SchmutzfaengerVorTrennstation()
    {
      // The repair text ends with a bracketed tag, while the HTML paragraph has a differently
      // worded recommendation of its own.
      string reparaturtext = "Der skal være smudsfælder direkte foran en separationsstation. [TELVIRO]";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Telviro anbefaler at installere en smudsfælde opstrøms for en udskilningsstation."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_SchmutzfaengerVorTrennstation);
      return new DitaText(reparaturtext, mangel, id);
    }
    /// <summary>
    /// Reports that the simulation for a statically regulated circulation system has not yet been
    /// run. The system name appears only in the repair text, inside single quotes.
    /// </summary>
    public static DitaText TW_Simualtionspflicht_statisch(string zirkulationsAnlage)
    {
      // Example: "Zirk 1" gives "... cirkulationssystem 'Zirk 1' ...". A null name gives empty
      // quotes ('').
      string reparaturtext = $"Simuleringen er endnu ikke udført for det statisk regulerede cirkulationssystem '{zirkulationsAnlage}' er endnu ikke blevet udført.";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst cirkulationen i simuleringen."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_Simualtionspflicht_statisch);
      return new DitaText(reparaturtext, mangel, id);
    }

    /// <summary>
    /// Thermal counterpart of the simulation reminder. It puts the system name at the very start of
    /// the repair text.
    /// </summary>
    public static DitaText TW_Simualtionspflicht_thermisch(string zirkulationsAnlage)
    {
      // Example: "Zirk 1" gives "'Zirk 1':Simuleringsberegningen ...", with the colon placed
      // directly after the closing quote.
      string reparaturtext = $"'{zirkulationsAnlage}':Simuleringsberegningen skal stadig udføres for at verificere den hydroniske afbalancering fuldt ud.";
      // The HTML explanation is fixed and does not include the system name.
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De driftspunkter, der er fastlagt i standarderne, kan afvige fra de faktiske driftspunkter. En fysisk simulering er derfor afgørende for at sikre hydronisk afbalancering. Udfør venligst simuleringen for cirkulationssystemet."}</p>
    </div>
  </body>
</html>";
      string id = nameof(TW_Simualtionspflicht_thermisch);
      return new DitaText(reparaturtext, mangel, id);
    }
    /// <summary>
    /// Reports that a static regulating valve could not be set to the required value. The caller
    /// has already decided that the value cannot be set and formatted all three values; this method
    /// compares nothing.
    /// </summary>
    public static DitaText TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(string kvSoll, string kvMin, string kvMax)
    {
      // The setpoint comes first, then the minimum and maximum joined by " - ". For example,
      // "0.8", "1.0" and "4.5" give "(setpunkt: 0.8)" and "1.0 - 4.5".
      string reparaturtext = $"Den nødvendige KV-værdi (setpunkt: {kvSoll}) fra beregningen kan afhænge af den valgte reguleringsventil (KV-område): {kvMin} - {kvMax}) kan ikke indstilles.";
      string mangel = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Den hydrauliske afbalancering af systemet skal verificeres med simuleringen."}</p>
    </div>
  </body>
</html>";
      // The id is the method name as produced by nameof; changing the method name changes this id
      // as well.
      string id = nameof(TW_StatischesRegulierVentilKonnteNichtEingestelltWerden);
      return new DitaText(reparaturtext, mangel, id);
    }
  }
}
