/*
 * Builds the Norwegian-language user messages for drainage design checks. Each public static
 * method returns a new DitaText made of three parts: a one-line message with any caller values
 * inserted, a full HTML page whose only placeholder {0} is filled by string.Format with a detail
 * paragraph, and a key string identical to the method's own name. The methods share no state and
 * can be called in any order, and each call builds fresh strings. Because the HTML template goes
 * through string.Format, the literal braces of its CSS rule are doubled, and the page links
 * commonltr.css by a relative path.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// Takes three already formatted strings and inserts them unchanged into the short message. The
    /// only text added to a value is the "DN" prefix on the first one, so rohrNennweite "150" shows
    /// as "DN 150". A null argument becomes an empty string through interpolation. The detail
    /// paragraph is a fixed hint and does not use any of the arguments.
    /// </summary>
    public static DitaText AW_DimensionierungKeinRohrGrossGenug(string rohrNennweite, string abflussQtot, string rohrAbflussQmax)
    {
      // The template is a verbatim string, so doubled quotes become single quotes in the HTML and
      // {{ }} become the literal braces of the CSS rule. Only {0} is a placeholder, and it takes
      // the detail sentence passed after the template. Removing the doubling would make
      // string.Format throw a FormatException.
      return new DitaText($"Det største tilgjengelige røret i DN {rohrNennweite} er ikke stort nok til å takle utløpet på {abflussQtot}. Maksimalt {rohrAbflussQmax} er mulig med dette røret og den innstilte gradienten.",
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
</html>", $"Kontroller om rørsekvensen i seksjonen inneholder tilstrekkelig store rør. Problemet kan også skyldes faste nominelle diametre."),
        "AW_DimensionierungKeinRohrGrossGenug");
    }



    /// <summary>
    /// Takes no parameters, and both the message and the paragraph are constants, so every call
    /// yields the same content. The key is a literal copy of the method name, and renaming the
    /// method does not change it.
    /// </summary>
    public static DitaText AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken()
    {
      // The short message and the HTML template start on the same line here. The resulting
      // DitaText has the same three-part structure as in the other methods.
      return new DitaText("Det kan bare brukes nøyaktig 1 hovedventilasjon eller nøyaktig 1 nedløpsrør.", string.Format(@"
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
</html>", "Vennligst sjekk de aktuelle avsnittene."),
      "AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken");
    }

    /// <summary>
    /// A parameterless constant text. The short message states the rule about direct secondary
    /// ventilation, and the detail paragraph only points the user to the affected sections.
    /// </summary>
    public static DitaText AW_DirekteNebenLueftungOhneHauptLueftung()
    {

      return new DitaText("Et direkte sekundært ventilasjonssystem må ende i et hovedventilasjonssystem.",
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
</html>", "Vennligst sjekk de berørte avsnittene."),
        "AW_DirekteNebenLueftungOhneHauptLueftung");

    }

    /// <summary>
    /// The short message and the HTML paragraph carry the identical sentence, so the long text
    /// repeats the short one and adds no further detail.
    /// </summary>
    public static DitaText AW_DruckEntwaesserungDimensionierungAbgebrochen()
    {

      return new DitaText("Optimaliseringen av nominell bredde ble kansellert. Den beste nominelle breddefordelingen frem til dette punktet ble brukt som resultat.",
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
</html>", "Optimaliseringen av nominell bredde ble kansellert. Den beste nominelle breddefordelingen frem til dette punktet ble brukt som resultat."),
        "AW_DruckEntwaesserungDimensionierungAbgebrochen");
    }

    /// <summary>
    /// Like the cancelled-optimisation text above, the HTML paragraph repeats the short message
    /// word for word. No values are inserted.
    /// </summary>
    public static DitaText AW_DruckEntwaesserungFallleitungFehlt()
    {

      return new DitaText("Ufullstendig trykkavløpssystem. Det mangler et nedløpsrør i strømningsveien.",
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
</html>", "Ufullstendig trykkavløpssystem. Det mangler et nedløpsrør i strømningsveien."),
        "AW_DruckEntwaesserungFallleitungFehlt");
    }

    /// <summary>
    /// The three values fill the short message in order: available pressure, the excess over the
    /// pressure loss, and the internal maximum. The detail paragraph is an interpolated string with
    /// no holes. The three values passed after it to string.Format have no placeholder beyond {0},
    /// so they do not appear in the HTML. The leading and trailing spaces in that paragraph
    /// collapse when HTML is rendered.
    /// </summary>
    public static DitaText AW_DruckEntwaesserungMaxAbweichungInternUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
    {

      // Differs from the following method only in labelling the limit as internal and in leaving
      // the limit out of the detail paragraph.
      return new DitaText($"For mye tilgjengelig trykk: Det geodetiske trykket på {verfügbarerDruck} i strømningsveien er {fließDruck} større enn trykktapet ved målvolumstrømmen. Internt maksimum: {maxDruckÜberschreitung}.",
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
</html>", $"       Det ble ikke funnet noen fordeling av nominell diameter slik at det tilgjengelige trykket i strømningsveien reduseres tilstrekkelig med det resulterende trykktapet ved den innstilte strømningshastigheten.       Kontroller den angitte rørserien og beregningsalternativene.     ", verfügbarerDruck, fließDruck, maxDruckÜberschreitung),
        "AW_DruckEntwaesserungMaxAbweichungInternUeberschritten");
    }

    /// <summary>
    /// Unlike the internal variant, the detail paragraph inserts maxDruckÜberschreitung and appends
    /// " hPa". For "30", the HTML shows "30 hPa" while the short message shows just "30", so the
    /// caller's value is expected without a unit. The extra string.Format arguments again have no
    /// matching placeholder.
    /// </summary>
    public static DitaText AW_DruckEntwaesserungMaxAbweichungUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
    {
      return new DitaText($"For mye tilgjengelig trykk: Det geodetiske trykket på {verfügbarerDruck} i strømningsveien er {fließDruck} større enn trykktapet ved målvolumstrømmen. Maksimum: {maxDruckÜberschreitung}.",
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
</html>", $"       Det ble ikke funnet noen nominell størrelsesfordeling, slik at det tilgjengelige trykket i strømningsbanen er tilstrekkelig redusert av det resulterende trykktapet ved den innstilte strømningshastigheten.       Det tilgjengelige trykket kan maksimalt være {maxDruckÜberschreitung} hPa større enn trykktapet i strømningsbanen.       Kontroller den innstilte rørserien og beregningsalternativene.     ", verfügbarerDruck, fließDruck, maxDruckÜberschreitung),
        "AW_DruckEntwaesserungMaxAbweichungUeberschritten");
    }

    /// <summary>
    /// Takes four values. The first two appear in both the short message and the detail paragraph,
    /// while the permitted and actual downpipe lengths appear only in the detail. No comparison is
    /// made here; the caller decides that the limit was exceeded.
    /// </summary>
    public static DitaText AW_DruckEntwaesserungMaxUnterdruckUeberschritten(string maxunterdruck, string vorhandenerDruck, string maximalZulässigeFallleitungshöhe, string aktuelleHöhe)
    {

      return new DitaText($"Det maksimalt tillatte undertrykket på {maxunterdruck} er overskredet. Det gjeldende innvendige trykket er: {vorhandenerDruck}.",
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
</html>", $" \t\tDet maksimalt tillatte undertrykket på {maxunterdruck} er overskredet. Gjeldende innvendig trykk er: {vorhandenerDruck}. Lengden på nedløpsrøret til ekspansjonspunktet må ikke overstige {maximalZulässigeFallleitungshöhe}. Den aktuelle lengden på nedløpsrøret er {aktuelleHöhe}.", maxunterdruck, vorhandenerDruck, maximalZulässigeFallleitungshöhe, aktuelleHöhe),
        "AW_DruckEntwaesserungMaxUnterdruckUeberschritten");
    }

    /// <summary>
    /// Both values appear only in the short message, as the available pressure and the amount by
    /// which the loss exceeds it. The detail paragraph is fixed, and the two trailing string.Format
    /// arguments are not used by the template.
    /// </summary>
    public static DitaText AW_DruckEntwaesserungMinAbweichungUnterschritten(string verfügbarerDruck, string fehlenderDruck)
    {

      return new DitaText($"Utilstrekkelig tilgjengelig trykk: trykktapet i strømningsbanen overstiger det tilgjengelige trykket på {verfügbarerDruck} med {fehlenderDruck}.",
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
</html>", $"       Det ble ikke funnet noen nominell størrelsesfordeling der trykktapet i strømningsbanen var lavt nok.       Kontroller den angitte rørserien og beregningsalternativene.     ", verfügbarerDruck, fehlenderDruck),
        "AW_DruckEntwaesserungMinAbweichungUnterschritten");

    }

    /// <summary>
    /// The minimum flow velocity and the target volume flow go into the short message as given,
    /// with no unit appended. The detail is a fixed instruction to check the options and pipe
    /// series.
    /// </summary>
    public static DitaText AW_DruckEntwaesserungMinFliessgUnterschritten(string mindestFliessGeschw, string sollVolumenstrom)
    {

      return new DitaText($"Minste strømningshastighet {mindestFliessGeschw} oppfylles ikke av noen av de tilgjengelige rørene for målvolumstrømmen {sollVolumenstrom}.",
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
</html>", $"Kontroller strømningshastighetene som er angitt i alternativene, og velg passende rørserier om nødvendig.", mindestFliessGeschw, sollVolumenstrom),
        "AW_DruckEntwaesserungMinFliessgUnterschritten");

    }

    /// <summary>
    /// A parameterless constant text stating that a pressure-drainage flow path must begin at a
    /// roof drain. The detail only asks the user to check the section concerned.
    /// </summary>
    public static DitaText AW_DruckentwaesserungsFliesswegOhneDachablauf()
    {
      return new DitaText("En trykksatt dreneringsstrømningsbane må alltid starte med et takavløp.",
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
</html>", "Vennligst sjekk det tilhørende avsnittet."),
        "AW_DruckentwaesserungsFliesswegOhneDachablauf");
    }

    /// <summary>
    /// The short message is a bare noun phrase, and the HTML paragraph supplies the rule in full: a
    /// pressure pipe must start at a lifting unit for wastewater.
    /// </summary>
    public static DitaText AW_DruckleitungOhneHebeanlage()
    {

      return new DitaText("Trykkrør uten løfteenhet",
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
</html>", "Et trykkrør må starte med en løfteenhet for avløpsvann."),
        "AW_DruckleitungOhneHebeanlage");
    }

    /// <summary>
    /// The short message and the detail paragraph are the same sentence, so the HTML adds no extra
    /// information.
    /// </summary>
    public static DitaText AW_DruckrohrLeitungOhneEingehendeTS()
    {

      return new DitaText("Ugyldig trykksatt rørledning: Det finnes ingen underseksjon for innkommende spillvann.",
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
</html>", "Ugyldig trykksatt rørledning: Det finnes ingen underseksjon for innkommende spillvann."),
        "AW_DruckrohrLeitungOhneEingehendeTS");

    }

    /// <summary>
    /// teilstreckenTyp is wrapped in single quotes inside the short message, so an empty or null
    /// value still shows as ''. The detail paragraph states the general rule and ignores the
    /// argument passed after it.
    /// </summary>
    public static DitaText AW_DR_EndetNichtMitFallleitung(string teilstreckenTyp)
    {
      return new DitaText($"Ugyldig seksjonstype '{teilstreckenTyp}' i stedet for nedløpsrør.",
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
</html>", $"En trykksatt dreneringsstrømningsbane må ende i et nedløpsrør.", teilstreckenTyp),
        "AW_DR_EndetNichtMitFallleitung");
    }

    /// <summary>
    /// A parameterless text whose detail paragraph explains why widening the diameter along a
    /// downpipe should be avoided. The bracketed reference at the end of the short message is part
    /// of the literal and is not generated.
    /// </summary>
    public static DitaText AW_DR_FallNennweitenVergroesserung()
    {

      return new DitaText("Økning av nominell diameter i nedløpsrør [DIN 1986-100 | avsnitt 14.3.2]",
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
</html>", "En økning av diameteren i løpet av nedløpsrøret bør unngås, da det vanligvis fører til et brudd i den trykksatte strømmen."),
        "AW_DR_FallNennweitenVergroesserung");
    }

    /// <summary>
    /// The detail string carries a $ prefix but has no holes, so it produces the same text as a
    /// plain literal.
    /// </summary>
    public static DitaText AW_DuekerNichtWaagerecht()
    {

      return new DitaText("Transportlommer kan kun planlegges horisontalt.",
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
</html>", $"For å forhindre at kondensatet renner tilbake, må transportlommer installeres horisontalt."),
        "AW_DuekerNichtWaagerecht");
    }

    /// <summary>
    /// A constant text stating that a flow path may contain no more than one lifting station. The
    /// detail only asks the user to check the network layout.
    /// </summary>
    public static DitaText AW_eineHebeanlageimFließweg()
    {

      return new DitaText("Det er ikke tillatt å planlegge flere løftestasjoner i en strømningsbane.",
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
</html>", "Vennligst sjekk utformingen av rørnettverket."),
        "AW_eineHebeanlageimFließweg");

    }

    /// <summary>
    /// Only formats the two heights, quoted in input-then-output order, and does no comparison
    /// itself. For example, "2.5" and "3.0" produce a message naming both values.
    /// </summary>
    public static DitaText AW_EingangsHöheGrößerGleichAusgangsHöhe(string eingangshöhe, string ausgangshöhe)
    {

      return new DitaText($"Inngangshøyden '{eingangshöhe}' må være større enn eller lik utgangshøyden '{ausgangshöhe}'.",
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
</html>", $"Kontroller verdiene for inngangs- og utgangshøyden.", eingangshöhe, ausgangshöhe),
        "AW_EingangsHöheGrößerGleichAusgangsHöhe");

    }

    /// <summary>
    /// The area name appears in single quotes in the short message only. The detail is a general
    /// rule, and the name passed after it to string.Format is unused.
    /// </summary>
    public static DitaText AW_Entwaesserungsflaechen_Abflusswirksam(string entwässerungsflächenName)
    {

      return new DitaText($"Dreneringsområdet '{entwässerungsflächenName}' er ikke drenert.",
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
</html>", $"Alle dreneringsområder må være drenert.", entwässerungsflächenName),
        "AW_Entwaesserungsflaechen_Abflusswirksam");

    }

    /// <summary>
    /// ns is inserted twice, in the message and in the detail, each time followed by " l/s", so "4"
    /// reads "NS 4 l/s". Interpolation runs before string.Format, and the result is an argument
    /// rather than the format. Braces inside ns therefore reach the HTML as text and are not read
    /// as placeholders.
    /// </summary>
    public static DitaText AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden(string ns)
    {

      return new DitaText($"Det ble ikke funnet noen egnet fettutskiller for den nominelle størrelsen NS {ns} l/s.",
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
</html>", $"Det ble ikke funnet noen egnet fettutskiller for den nominelle størrelsen NS {ns} l/s."),
        "AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden");

    }

    /// <summary>
    /// A constant text for a selected product that does not suit wastewater containing faeces. The
    /// detail asks the user to choose another product.
    /// </summary>
    public static DitaText AW_FaekalienHebeanlage()
    {

      return new DitaText("Det valgte produktet er ikke egnet for avløpsvann som inneholder fekalier.",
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
</html>", $"Vennligst velg et annet produkt med passende egenskaper."),
        "AW_FaekalienHebeanlage");
    }

    /// <summary>
    /// The count is glued to "-komponent(er)", so "3" reads "3-komponent(er)". The \" escapes in
    /// these regular strings put literal double quotes around the property label in both texts.
    /// </summary>
    public static DitaText AW_FehlendeDeckelhoehe(string anzahlBauteile)
    {

      return new DitaText($"For {anzahlBauteile}-komponent(er) er det nødvendig å legge inn \"dekkhøyde\" for høydevalidering.",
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
</html>", $"Legg til \"dekkhøyde\" i egenskapene til komponenten.", anzahlBauteile),
        "AW_FehlendeDeckelhoehe");
    }

    /// <summary>
    /// A constant text. The bracketed tag at the end of the short message is part of the literal,
    /// and the detail explains why the component is needed at the start of the downpipe.
    /// </summary>
    public static DitaText AW_FehlenderBackFlip()
    {

      return new DitaText("Det er ingen BackFlip ved starten av fallrøret etter fallrørforsinkelsen. [Geberit]",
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
</html>", $"For å sikre økt dreneringskapasitet er \"BackFlip\"-komponenten nødvendig i starten av nedløpsrøret."),
        "AW_FehlenderBackFlip");
    }

    /// <summary>
    /// The counterpart of the preceding method for the other end of the downpipe. It is
    /// parameterless, so every call returns the same content.
    /// </summary>
    public static DitaText AW_FehlenderBottomTurn()
    {

      return new DitaText("Det er ingen BottomTurn i enden av nedløpsrøret. [Geberit]",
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
</html>", $"For å sikre økt dreneringskapasitet er det nødvendig med BottomTurn-komponenten i enden av fallrøret."),
        "AW_FehlenderBottomTurn");

    }

    /// <summary>
    /// The message and the detail each quote an English property label inside escaped double
    /// quotes, and the two labels are not the same words. Changing one does not change the other.
    /// </summary>
    public static DitaText AW_FehlendeRohrSohle()
    {

      return new DitaText("Inndata for \"Pipe invert\" er nødvendig for høydeberegningen.",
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
</html>", $"Legg til \"Pipe base\" i egenskapene til komponenten hvis det er nødvendig med en høydeberegning."),
        "AW_FehlendeRohrSohle");

    }

    /// <summary>
    /// The detail paragraph repeats the short message without the trailing bracketed tag.
    /// </summary>
    public static DitaText AW_FehlendesVakuumVentil()
    {

      return new DitaText("Det er ingen vakuumventil i strømningsveien. [ACO]",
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
</html>", $"Det er ingen vakuumventil i strømningsveien."),
        "AW_FehlendesVakuumVentil");
    }

    /// <summary>
    /// maxDuekerAbstand appears in the message with no unit and in the detail immediately followed
    /// by "m". A value of "10" thus reads "hver 10" in the message and "hver 10m" in the HTML. A
    /// caller that includes its own unit would see it twice in the HTML.
    /// </summary>
    public static DitaText AW_FehlendeTransportTasche(string maxDuekerAbstand)
    {

      return new DitaText($"Transportposer må leveres minst hver {maxDuekerAbstand} i fordelere. [ACO]",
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
</html>", $"For å hindre at kondensatet renner tilbake, må det monteres transportlommer for hver {maxDuekerAbstand}m.", maxDuekerAbstand),
        "AW_FehlendeTransportTasche");

    }

    /// <summary>
    /// A constant text reporting that the nominal size NS is required to size the grease separator.
    /// The detail points to the component properties.
    /// </summary>
    public static DitaText AW_FettabscheiderNenngroesseNsFehlt()
    {

      return new DitaText("Den nominelle størrelsen NS er nødvendig for å designe fettutskilleren.",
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
</html>", $"Angi den nominelle størrelsen NS i komponentegenskapene."),
        "AW_FettabscheiderNenngroesseNsFehlt");

    }

    /// <summary>
    /// The name of the open area is quoted in single quotes in both the message and the detail
    /// paragraph. The extra string.Format argument after the detail has no placeholder and does not
    /// affect the output.
    /// </summary>
    public static DitaText AW_FreiflächenMitAbflusswirksamerLeistungValidierung(string freifläche)
    {
      return new DitaText($"Det åpne rommet '{freifläche}' med dreneringskapasitet har ikke et sluk.",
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
</html>", $"Legg til et sluk i det åpne rommet '{freifläche}'.", freifläche),
        "AW_FreiflächenMitAbflusswirksamerLeistungValidierung");
    }
  }

}
