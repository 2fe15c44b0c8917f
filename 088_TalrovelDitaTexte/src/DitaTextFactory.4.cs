/*
 * Builds the user-facing messages for drainage design checks as DitaText values, with one static
 * factory method per message. Topics include rainwater retention chambers, pipe diameters,
 * backwater heights, ventilation and section angles. Each method passes three arguments to the
 * DitaText constructor in the same order: a one-line English message, a small HTML page whose
 * single body paragraph gives follow-up advice, and the method's own name taken through nameof.
 * String parameters are inserted into the texts as they are, so callers must format numbers and
 * units beforehand. The methods keep no state and create a new object on every call, so the order
 * of calls does not matter.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte;

public static partial class DitaTextFactory
{
    /// <summary>
    /// Takes no input, so the message and the HTML are the same on every call. The HTML hole holds
    /// a plain literal because nothing is substituted.
    /// </summary>
    public static DitaText AW_Nur1RegenrueckhalteraumProFliessweg()
    {
        // The $$ prefix makes {{ and }} the interpolation delimiters of the raw string. Because of
        // this, the single braces of the CSS rule in the style element stay literal text. The
        // closing quotes set the indentation that is stripped from every line, and the empty first
        // line gives the page a leading line break.
        return new("The interconnection of rainwater retention chamber components is not supported.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{"There may only be one rainwater retention chamber per flow path. Please adapt the drawing accordingly."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_Nur1RegenrueckhalteraumProFliessweg));
    }

    /// <summary>
    /// bauteilName appears only in the short message, wrapped in single quotes. The HTML advice is
    /// identical for every component.
    /// </summary>
    public static DitaText AW_OffenerSchachtInnerhalbGebäude(string bauteilName)
    {
        // Example: bauteilName "Shaft 3" yields "'Shaft 3' may only be installed outside the
        // building." plus the bracketed reference. That reference belongs to the message string
        // only and is not repeated in the HTML.
        return new($"'{bauteilName}' may only be installed outside the building. [DIN 1986-100 | Para. 5.4.2]",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"There must be no open manhole inside the building."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_OffenerSchachtInnerhalbGebäude));
    }

    /// <summary>
    /// Both values arrive as strings, and no comparison happens here. The caller has already
    /// decided that the capacity is exceeded and passes the figures only for display.
    /// </summary>
    public static DitaText AW_Produktdaten_MaximalQueberschritten(string qIst, string qSoll)
    {
        // Example: qIst "12.5 l/s" and qSoll "10 l/s" give "The maximum drainage capacity of the
        // roof drain of 12.5 l/s is exceeded (Qsoll = 10 l/s)." Units must be part of the strings
        // because the template adds none.
        return new($"The maximum drainage capacity of the roof drain of {qIst} is exceeded (Qsoll = {qSoll}).",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"Please adjust the roof area to be drained or select a different product."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_Produktdaten_MaximalQueberschritten));
    }
    /// <summary>
    /// The property name is quoted in the short message only. The HTML advice stays the same
    /// whatever property is passed.
    /// </summary>
    public static DitaText AW_ProdukteigenschaftNichtVorhanden(string produkteigenschaft)
    {
        return new($" The '{produkteigenschaft}' property is not available for the designed product.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"Adjust the product sequence or change the properties."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_ProdukteigenschaftNichtVorhanden));
    }

    /// <summary>
    /// Has no parameter. Instead of telling the user what to change, the HTML body defines the term
    /// named in the message.
    /// </summary>
    public static DitaText AW_PumpStationNutzvolumen()
    {
        return new($"The useful volume is not specified in the pumping station. [DIN EN 12056-4 | Para. 3.1.8]",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"The useful volume is the pumpable volume between the switch-on level and the switch-off level"}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_PumpStationNutzvolumen));
    }

    /// <summary>
    /// This method, the volume variant below and the undersized-chamber variant share the same HTML
    /// wording, which points the user to the component properties of the retention chamber. The
    /// three differ only in the missing or failing value they name.
    /// </summary>
    public static DitaText AW_RegenrueckhalteraumDrosselabflussFehlt()
    {
        return new($"In the rainwater retention room component, the throttle discharge is missing.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"Please enter the throttle discharge in the component properties of the rainwater retention chamber component."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_RegenrueckhalteraumDrosselabflussFehlt));
    }
    /// <summary>
    /// Takes no input and covers the case where no volume was entered at all. The case where a
    /// volume is present but too small is handled by AW_RegenrueckhalteraumZuKlein.
    /// </summary>
    public static DitaText AW_RegenrueckhalteraumVolumenFehlt()
    {
        return new($"The associated volume is missing in the rainwater retention chamber component.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"Please enter the volume in the component properties of the rainwater retention chamber component."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_RegenrueckhalteraumVolumenFehlt));
    }
    /// <summary>
    /// The first argument fills the slot for the available retention volume, and the second fills
    /// the slot for the required volume. Swapping them would reverse the statement shown to the
    /// user.
    /// </summary>
    public static DitaText AW_RegenrueckhalteraumZuKlein(string regenrückhalteraum, string benötigtesVolumen)
    {
        // Example: "4.0 m³" and "5.2 m³" produce "The rainwater retention volume of 4.0 m³ is
        // smaller than the required volume of 5.2 m³." No comparison happens here, so the texts
        // are built even if the values do not support the claim.
        return new($"The rainwater retention volume of {regenrückhalteraum} is smaller than the required volume of {benötigtesVolumen}.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"Please increase the available volume in the component properties of the rainwater retention chamber component."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_RegenrueckhalteraumZuKlein));
    }

    /// <summary>
    /// Takes no input. The rates themselves are not shown, so the user has to look them up in the
    /// options named by the HTML advice.
    /// </summary>
    public static DitaText AW_RegenspendeNotentwässerungZuKlein()
    {
        return new($"The rainfall rate for emergency drainage must be greater than the normal rainfall rate.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"Please correct the rainfall rate in the options."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_RegenspendeNotentwässerungZuKlein));
    }

    /// <summary>
    /// The short message states the mismatch, and the HTML explains what is compared: rainfall data
    /// in the options against data tied to the project geocoordinates.
    /// </summary>
    public static DitaText AW_RegenspendenUngueltig()
    {
        return new($"The rainfall rates in the options and in the project data do not match.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"The rainfall data stored in the options does not match the rainfall data for the geocoordinates specified in the project data."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_RegenspendenUngueltig));
    }
    /// <summary>
    /// The HTML paragraph repeats the short message word for word rather than giving separate
    /// advice.
    /// </summary>
    public static DitaText AW_RegenspendeNur1Eingang()
    {
        return new($"The 'Rain dispenser change' component may only have one incoming section.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"The 'Rain dispenser change' component may only have one incoming section."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_RegenspendeNur1Eingang));
    }

    /// <summary>
    /// The text describes a permissible outcome rather than a violation. The area name appears only
    /// in the short message, in single quotes.
    /// </summary>
    public static DitaText AW_Rueckstau_Success(string flächenBezeichnung)
    {
        // Example: flächenBezeichnung "Courtyard" gives "...the water emerges from the 'Courtyard'
        // area that can be flooded without damage."
        return new($"In the event of backwater, the water emerges from the '{flächenBezeichnung}' area that can be flooded without damage.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$" If the water backs up, it emerges on the area that can be flooded without damage."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_Rueckstau_Success));
    }
    /// <summary>
    /// This method and AW_SW_GrundleitungMindestensDN80 use the same HTML advice about pipe series.
    /// They differ only in the minimum diameter and the reference in the message.
    /// </summary>
    public static DitaText AW_RW_GrundleitungMindestensDN100()
    {
        return new($"An underground pipe must have a minimum nominal diameter of DN 100. [DIN 1986-100 | Para. 14.2.7.3]",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{"In the options, select pipe series that contain the required nominal widths (or larger)."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_RW_GrundleitungMindestensDN100));
    }
    /// <summary>
    /// Takes no input. The message names the reference section for the application limits, and the
    /// HTML names the section for how a collector pipe must be ventilated and dimensioned.
    /// </summary>
    public static DitaText AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten()
    {
        return new($"The application limits for collective connection pipes have been exceeded; this is a collective pipe. [DIN1986-100 | Para.14.1.3.3]",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"If one of the application limits cannot be met, it is a collector pipe that must be ventilated and dimensioned in accordance with DIN1986-100 Para. 14.1.5."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten));
    }

    /// <summary>
    /// The 45° limit is fixed text. No angle is passed in, so the user must locate the offending
    /// deflection through the section properties.
    /// </summary>
    public static DitaText AW_SammelhauptlüftungUmlenkung()
    {
        return new($"Collective main ventilation systems must be designed with deflections of less than or equal to 45°. [DIN 1986-100 | Para. 6.5.2]",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"Please check the section properties."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_SammelhauptlüftungUmlenkung));
    }
    /// <summary>
    /// größteHauptlüftung is placed directly after "DN ", so the caller passes a bare number.
    /// mindestDurchmesser gets no unit from the template, so it must carry its own.
    /// </summary>
    public static DitaText AW_SammelHauptZuKlein(string größteHauptlüftung, string mindestDurchmesser)
    {
        // Example: "125" and "130 mm" produce "...no pipe with a nominal diameter greater than DN
        // 125 and an internal diameter greater than or equal to 130 mm is available."
        return new($"Collective main ventilation too small: no pipe with a nominal diameter greater than DN {größteHauptlüftung} and an internal diameter greater than or equal to {mindestDurchmesser} is available. [DIN 1986-100 | Para. 14.1.6.2]",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"Please check the pipes available for the section."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_SammelHauptZuKlein));
    }

    /// <summary>
    /// The parameter order differs from the order in the sentence. The existing height comes first,
    /// the open area name second (quoted), and the permitted maximum third.
    /// </summary>
    public static DitaText AW_StauhoehenAufFreiflaechenValidierung(string stauhöheVorhanden, string freifläche, string maxZulStauhöhe)
    {
        // Example: "52 mm", "Car park", "50 mm" give "The backwater height of 52 mm of the open
        // area 'Car park' exceeds the maximum permissible backwater height of 50 mm."
        return new($"The backwater height of {stauhöheVorhanden} of the open area '{freifläche}' exceeds the maximum permissible backwater height of {maxZulStauhöhe}.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$" Reduce the area to be drained."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_StauhoehenAufFreiflaechenValidierung));
    }

    /// <summary>
    /// Mirrors the open-area method with the same argument order: existing level, roof area name,
    /// permitted maximum. The HTML also suggests changing the product.
    /// </summary>
    public static DitaText AW_StauhoehenValidierung(string stauhöheVorhanden, string dachfläche, string maxZulStauhöhe)
    {
        return new($"The water level of {stauhöheVorhanden} of the roof area '{dachfläche}' exceeds the maximum permissible water level of {maxZulStauhöhe}.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$" Reduce the area to be drained or change the selected product."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_StauhoehenValidierung));
    }

    /// <summary>
    /// Paired with AW_RW_GrundleitungMindestensDN100. Only the DN value and the reference differ,
    /// and the HTML advice is shared.
    /// </summary>
    public static DitaText AW_SW_GrundleitungMindestensDN80()
    {
        return new($"An underground pipe must have a minimum nominal diameter of DN 80. [DIN 1986-100 | Para. 14.1.5.3]",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{"In the options, select pipe series that contain the required nominal widths (or larger)."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_SW_GrundleitungMindestensDN80));
    }

    /// <summary>
    /// Takes no input and does not say which sections are affected. The HTML asks the user to check
    /// them in the drawing.
    /// </summary>
    public static DitaText AW_TeilstreckentypNichtBestimmbar()
    {
        return new($"Section type(s) cannot be determined.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"The section type could not be determined from the drawing. Please check the affected sections."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_TeilstreckentypNichtBestimmbar));
    }
    /// <summary>
    /// All four arguments appear in both the message and the HTML, in the order angle, first
    /// section, second section, limit. The template appends "degrees" after each angle, so angles
    /// must be bare numbers.
    /// </summary>
    public static DitaText AW_TeilstreckenWinkelGroesser90Grad(string winkel, string teilstrecke1, string teilstrecke2, string minWinkel)
    {
        // The text requires the angle to be strictly greater than minWinkel. Example: winkel "30",
        // sections "4" and "5", minWinkel "45" give "The angle 30 degrees between the section 4
        // and the section 5 must be greater than 45 degrees."
        return new($"The angle {winkel} degrees between the section {teilstrecke1} and the section {teilstrecke2} must be greater than {minWinkel} degrees.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"The angle {winkel} degrees between the section {teilstrecke1} and the section {teilstrecke2} must be greater than {minWinkel} degrees."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_TeilstreckenWinkelGroesser90Grad));
    }

    /// <summary>
    /// Built the same way as the greater-than method, but the sentence sets an upper bound with
    /// "less than or equal to" maxWinkel, so equality is allowed.
    /// </summary>
    public static DitaText AW_TeilstreckenWinkelKleiner90Grad(string winkel, string teilstrecke1, string teilstrecke2, string maxWinkel)
    {
        return new($"The angle {winkel} degrees between the section {teilstrecke1} and the section {teilstrecke2} must be less than or equal to {maxWinkel} degrees.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"The angle {winkel} degrees between the section {teilstrecke1} and the section {teilstrecke2} must be less than or equal to {maxWinkel} degrees."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_TeilstreckenWinkelKleiner90Grad));
    }
    /// <summary>
    /// The section number appears in both texts, inside the parenthesis after "TS no.:". Example:
    /// "12" gives "(TS no.: 12)".
    /// </summary>
    public static DitaText AW_TsOhneGefaelle(string teilstreckeNr)
    {
        return new($"No gradient could be determined in the section. Please check the gradient and the TS type (TS no.: {teilstreckeNr}).",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"No gradient could be determined in the section. Please check the gradient and the TS type (TS no.: {teilstreckeNr})."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_TsOhneGefaelle));
    }
    /// <summary>
    /// Takes no input. The HTML gives only a general prompt to check the entries.
    /// </summary>
    public static DitaText AW_UebergangInnenAussenInFallleitung()
    {
        return new($"The inside/outside transition may only be carried out in horizontal pipes. [DIN 1986-100 | Para. 1]",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"Please check the entries you have made."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_UebergangInnenAussenInFallleitung));
    }
    /// <summary>
    /// The message shows the passed maxhöhe, but the HTML states 70mm as fixed text. The HTML
    /// figure does not follow the argument.
    /// </summary>
    public static DitaText AW_UeberschreitungAufstauhoehe_70mm(string aufstauhöhe, string maxhöhe)
    {
        return new($"The backwater height {aufstauhöhe} exceeds {maxhöhe}. [DIN 1986-100 | Para. 14.2.5]",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"The backwater height exceeds 70mm, please check the input of the area to be drained and the statics of the roof."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_UeberschreitungAufstauhoehe_70mm));
    }
    /// <summary>
    /// This method and the two that follow produce identical message and HTML text. Only the nameof
    /// key differs, so that key is the only thing in the result that tells the cases apart.
    /// </summary>
    public static DitaText AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(string aufstauhöhe, string maxhöhe)
    {
        return new($"The backwater height {aufstauhöhe} exceeds the normative specification of {maxhöhe}. [DIN 1986-100 | Para. 14.2.5]",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"Please check the input of the area to be drained."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_UeberschreitungAufstauhöheDruckentwässerung_55mm));
    }

    /// <summary>
    /// The threshold and diameter range in the method name are not checked here. Both heights are
    /// passed in as display strings.
    /// </summary>
    public static DitaText AW_UeberschreitungAufstauhöhe_35mmKleinerDN125(string aufstauhöhe, string maxhöhe)
    {
        return new($"The backwater height {aufstauhöhe} exceeds the normative specification of {maxhöhe}. [DIN 1986-100 | Para. 14.2.5]",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"Please check the input of the area to be drained."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_UeberschreitungAufstauhöhe_35mmKleinerDN125));
    }
    /// <summary>
    /// Example: aufstauhöhe "48 mm" and maxhöhe "45 mm" give "The backwater height 48 mm exceeds
    /// the normative specification of 45 mm." followed by the reference.
    /// </summary>
    public static DitaText AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125(string aufstauhöhe, string maxhöhe)
    {
        return new($"The backwater height {aufstauhöhe} exceeds the normative specification of {maxhöhe}. [DIN 1986-100 | Para. 14.2.5]",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"Please check the input of the area to be drained."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125));
    }

    /// <summary>
    /// dimension follows "DN " in the message, so a bare number is expected. Example: "125" gives
    /// "(DN 125)". The HTML explains the allowed size range and does not use the value.
    /// </summary>
    public static DitaText AW_UmgehungsleitungGroesserDN100(string dimension)
    {
        return new($"DN 100 is exceeded in the bypass pipe (DN {dimension}). [DIN 1986-100 | Para. 14.1.6.3]",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"The bypass pipe must have the same nominal diameter as the downpipe, but no larger than DN 100."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_UmgehungsleitungGroesserDN100));
    }

    /// <summary>
    /// Takes no input. The HTML paragraph repeats the short message unchanged.
    /// </summary>
    public static DitaText AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach()
    {
        return new($"An unventilated manifold requires a DN70 ventilation pipe above the roof.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"An unventilated manifold requires a DN70 ventilation pipe above the roof."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach));
    }

    /// <summary>
    /// The section type name is quoted in both the message and the HTML. For example, "Main
    /// ventilation" gives "When merging 'Main ventilation' with waste water, the ventilation must
    /// be connected via the branch."
    /// </summary>
    public static DitaText AW_UnerlaubteLueftungImDurchgang(string lueftungsTeilstreckenTyp)
    {
        return new($"When merging '{lueftungsTeilstreckenTyp}' with waste water, the ventilation must be connected via the branch.",
        $$"""

        <html>
          <head>
            <META http-equiv="Content-Type" content="text/html; charset=utf-8">
            <title></title>
            <link rel="stylesheet" type="text/css" href="commonltr.css">
            <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
          </head>
          <body>
            <div class="body taskbody">
                <p class="p">{{$"When merging '{lueftungsTeilstreckenTyp}' with waste water, the ventilation must be connected via the branch."}}</p>
            </div>
          </body>
        </html>
        """,
        nameof(AW_UnerlaubteLueftungImDurchgang));
    }
}
