/*
 * Builds Italian message texts about piping-network design checks: zeta values that cannot be
 * determined, circulation branches, insufficient pressure, flow velocities, fitting and valve
 * counts, and wastewater pressure pipes. Each static method returns a new DitaText from three
 * arguments: a one-line plain sentence, a full HTML page that shows a short paragraph, and the
 * method's own name as a string literal. String parameters are interpolated as given, so a null
 * argument becomes empty text rather than an error. The methods share no state and call nothing
 * else in the class, so they can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// The three names appear only in the message, with the adapter first, then the incoming pipe,
    /// then the outgoing pipe; swapping arguments at a call site silently swaps them in the text.
    /// </summary>
    public static DitaText ZetawertKannNichtErmitteltWerden(string Adapter, string Eingehendes_Rohr, string Abgehendes_Rohr)
    {

      // The HTML is a verbatim interpolated string, so its quotes are doubled and the CSS braces
      // are written as {{ }} to stay literal. The paragraph uses a nested interpolated string that
      // repeats the plain sentence word for word, so an edit to one text must be copied to the
      // other.
      return new DitaText(
        $"Non è possibile determinare il valore zeta dell'adattatore \"{Adapter}\" per collegare \"{Eingehendes_Rohr}\" a \"{Abgehendes_Rohr}\" della sezione immediatamente successiva.",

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
        <p class=""p"">{$"Non è possibile determinare il valore zeta dell'adattatore \"{Adapter}\" per collegare \"{Eingehendes_Rohr}\" a \"{Abgehendes_Rohr}\" della sezione immediatamente successiva."}</p>
    </div>
  </body>
</html>",
"ZetawertKannNichtErmitteltWerden");
    }
    /// <summary>
    /// Adapter and Verzweigungsbauteil are each wrapped in single quotes in both texts, unlike the
    /// double quotes used in the method above.
    /// </summary>
    public static DitaText ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(string Adapter, string Verzweigungsbauteil)
    {

      // The paragraph repeats the plain sentence through a nested interpolation, so the two copies
      // must be kept identical by hand.
      return new DitaText(
        $"Il valore Zeta dell'adattatore '{Adapter}' per il componente '{Verzweigungsbauteil}' non può essere determinato.",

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
        <p class=""p"">{$"Il valore Zeta dell'adattatore '{Adapter}' per il componente '{Verzweigungsbauteil}' non può essere determinato."}</p>
    </div>
  </body>
</html>",
"ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden");
    }
    /// <summary>
    /// Anschlusssituation goes right after the words "valore Zeta" with no quotes or separator. The
    /// caller's wording must therefore read as part of the sentence; for example "in ingresso"
    /// gives "Il valore Zeta in ingresso di 'X' ...".
    /// </summary>
    public static DitaText ZetawertVonBauteilKannNichtErmitteltWerden(string Anschlusssituation, string Bauteil)
    {

      // The paragraph repeats the plain sentence, so both interpolations must change together.
      return new DitaText(
        $"Il valore Zeta {Anschlusssituation} di '{Bauteil}' non può essere determinato.",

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
        <p class=""p"">{$"Il valore Zeta {Anschlusssituation} di '{Bauteil}' non può essere determinato."}</p>
    </div>
  </body>
</html>",
"ZetawertVonBauteilKannNichtErmitteltWerden");
    }
    /// <summary>
    /// Takes no parameters, so the same text is built on every call.
    /// </summary>
    public static DitaText ZirkulationsSystemUeberfluessig()
    {

      // Here the paragraph is not a copy of the summary: it tells the user which sections and
      // ambient temperatures to check and says the circulation system might be dropped. The $@
      // prefix is kept although the string has no holes apart from a constant one.
      return new DitaText(
        "Sistema di circolazione superfluo: verificare le temperature ambiente e le lunghezze delle sezioni.",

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
        <p class=""p"">{"Controllare le sezioni interessate e le relative temperature ambiente. Potrebbe essere possibile rinunciare al sistema di circolazione."}</p>
    </div>
  </body>
</html>",
"ZirkulationsSystemUeberfluessig");
    }
    /// <summary>
    /// Pairs with ZirkulationszweigOhneVolumenstromPwhc; both have the same summary, and only the
    /// hint and the name string differ.
    /// </summary>
    public static DitaText ZirkulationszweigOhneVolumenstromPwcc()
    {

      // The hint asks for at least one section longer than 0 and says the mean ambient temperature
      // of the cold-water circulation sections must lie above the supply temperature. This is the
      // reverse of the hot-water variant below.
      return new DitaText(
        "Non è consentito un ramo di circolazione senza portata volumetrica di ricircolo.",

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
        <p class=""p"">{"Assicurarsi che almeno una sezione del ramo di circolazione abbia una lunghezza superiore a 0. Inoltre, la temperatura ambiente media delle sezioni di circolazione dell'acqua fredda deve essere superiore alla temperatura di mandata."}</p>
    </div>
  </body>
</html>",
"ZirkulationszweigOhneVolumenstromPwcc");
    }
    /// <summary>
    /// The hot-water counterpart of the method above; callers pick between the two by medium,
    /// because the summaries give no way to tell them apart.
    /// </summary>
    public static DitaText ZirkulationszweigOhneVolumenstromPwhc()
    {

      // The hint requires the mean ambient temperature of hot-water circulation sections to lie
      // below the supply temperature. Its wording for "branch" also differs from the cold-water
      // text ("diramazione" instead of "ramo").
      return new DitaText(
        "Non è consentito un ramo di circolazione senza portata volumetrica di ricircolo.",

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
        <p class=""p"">{"Assicurarsi che almeno una sezione della diramazione di circolazione abbia una lunghezza superiore a 0. Inoltre, la temperatura ambiente media delle sezioni di circolazione dell'acqua calda deve essere inferiore alla temperatura di mandata."}</p>
    </div>
  </body>
</html>",
"ZirkulationszweigOhneVolumenstromPwhc");
    }
    /// <summary>
    /// The name contains the non-ASCII letter ü, and the same spelling is passed as the string
    /// literal at the end. Any lookup by that string must match it exactly.
    /// </summary>
    public static DitaText ZonenregulierVentilFolgtKeineRücklaufverschraubung()
    {

      // The paragraph repeats the summary word for word.
      return new DitaText(
        "I radiatori a valle di una valvola di regolazione di zona devono essere collegati con un raccordo a vite di ritorno.",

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
        <p class=""p"">{"I radiatori a valle di una valvola di regolazione di zona devono essere collegati con un raccordo a vite di ritorno."}</p>
    </div>
  </body>
</html>",
"ZonenregulierVentilFolgtKeineRücklaufverschraubung");
    }
    /// <summary>
    /// No parameters; the summary and the paragraph are the same constant sentence.
    /// </summary>
    public static DitaText ZonenregulierVentilFolgtThermostatventil()
    {

      // Both texts say a thermostatic valve is not allowed after a zone regulating valve.
      return new DitaText(
        "Valvola termostatica non autorizzata dopo la valvola di regolazione di zona.",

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
        <p class=""p"">{"Valvola termostatica non autorizzata dopo la valvola di regolazione di zona."}</p>
    </div>
  </body>
</html>",
"ZonenregulierVentilFolgtThermostatventil");
    }
    /// <summary>
    /// Druckdifferenz is shown exactly as passed, so it must already carry its unit. The text says
    /// nothing about which section it concerns.
    /// </summary>
    public static DitaText ZuGeringerDruckInTeilstrecke(string Druckdifferenz)
    {

      // The summary and the paragraph are the same sentence, which also suggests that the pressure
      // loss of the following sections can be added.
      return new DitaText(
        $"Pressione insufficiente in una sezione: manca {Druckdifferenz}. È possibile aggiungere la perdita di pressione delle sezioni successive.",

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
        <p class=""p"">{$"Pressione insufficiente in una sezione: manca {Druckdifferenz}. È possibile aggiungere la perdita di pressione delle sezioni successive."}</p>
    </div>
  </body>
</html>",
"ZuGeringerDruckInTeilstrecke");
    }
    /// <summary>
    /// Two of the four values appear in the summary: medium is placed inside the quoted path
    /// "Circolazione/{medium}", and Fliessweg identifies the flow path. mindestWertDruckGefaelle is
    /// used twice. In the summary it is printed bare; in the list it is followed by a literal "
    /// hPa/m", so a value passed with its own unit shows that unit once in the summary and twice in
    /// the list.
    /// </summary>
    public static DitaText ZuGeringerDruckInTwZirkulationsFliessweg(string mittleresDruckGefaelle, string medium, string Fliessweg, string mindestWertDruckGefaelle)
    {

      // The summary starts on the same line as the constructor call, and the HTML argument follows
      // directly after the comma.
      return new DitaText(
        $"Il gradiente di pressione medio di {mittleresDruckGefaelle} impostato nelle opzioni in \"Circolazione/{medium}\" non può essere mantenuto nel percorso di flusso {Fliessweg}. Valore minimo: {mindestWertDruckGefaelle}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{ $@"     Controllare         <ul>
  <li>se nella circolazione sono state definite le larghezze nominali.</li>
  <li>se è possibile aumentare il valore della perdita di carico media a {mindestWertDruckGefaelle} hPa/m.         Si noti che questa misura aumenterebbe di conseguenza la pressione della pompa.</li>
  <li>se è possibile aumentare il valore della velocità massima di flusso nella circolazione.</li>
</ul>"}</p>
    </div>
  </body>
</html>",
"ZuGeringerDruckInTwZirkulationsFliessweg");
    }
    /// <summary>
    /// MinimalerFliessDruck, Fliessweg and FehlenderDruck appear only in the summary. The HTML list
    /// is fixed text and does not change with the arguments.
    /// </summary>
    public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg(string MinimalerFliessDruck, string Fliessweg, string FehlenderDruck)
    {

      // The paragraph is a verbatim string with a seven-item checklist covering losses, minimum
      // supply pressure, path length, network geometry, the demand at the least favourable
      // draw-off point, appliance loss settings and a possible pressurisation system. It takes no
      // parameters, so new checks are added simply as more <li> lines.
      return new DitaText(
        $"La pressione minima di flusso di {MinimalerFliessDruck} non viene raggiunta nel percorso di flusso {Fliessweg}. Manca {FehlenderDruck}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{ $@"     Controllare     <ul>
  <li>le perdite di pressione nel percorso di flusso</li>
  <li>la pressione minima di alimentazione pmin(V)</li>
  <li>la lunghezza del percorso di flusso (se necessario, adattare le lunghezze delle sezioni parziali alla realtà)</li>
  <li>la geometria della rete di tubazioni (è preferibile un'alimentazione centrale nella struttura della rete di tubazioni)</li>
  <li>il requisito della pressione minima di mandata in corrispondenza dei raccordi di prelievo idraulicamente sfavorevoli</li>
  <li>le impostazioni delle perdite di pressione massime per gli apparecchi nelle opzioni di progettazione</li>
  <li>l'eventuale necessità di un sistema di pressurizzazione (DEA)</li>
</ul>"}</p>
    </div>
  </body>
</html>",
"ZuGeringerFliesswegDruckEntnahmeFliessweg");
    }
    /// <summary>
    /// Both velocities are inserted as given, so the caller formats the numbers and their units.
    /// The paragraph repeats the summary.
    /// </summary>
    public static DitaText ZuGrosseFliessGeschwInVerteiler(string fließGeschwindigkeitProdukt, string maxFließGeschwindigkeit)
    {

      // The measured velocity comes first and the allowed maximum second, in both texts; swapping
      // the arguments would invert the message.
      return new DitaText(
        $"La velocità di flusso {fließGeschwindigkeitProdukt} nel collettore è superiore alla velocità massima consentita {maxFließGeschwindigkeit}.",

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
        <p class=""p"">{$"La velocità di flusso {fließGeschwindigkeitProdukt} nel collettore è superiore alla velocità massima consentita {maxFließGeschwindigkeit}."}</p>
    </div>
  </body>
</html>",
"ZuGrosseFliessGeschwInVerteiler");
    }
    /// <summary>
    /// gewuenschteNennweite follows a literal "DN ", so the caller passes only the size. For
    /// example "50" produces "DN 50".
    /// </summary>
    public static DitaText ZuKleineNennweiteFuerHydrantenLeitung(string hydrantenTyp, string gewuenschteNennweite)
    {

      // The paragraph repeats the summary through a nested interpolation.
      return new DitaText(
        $"Diametro nominale troppo piccolo. Per il tubo dell'idrante {hydrantenTyp} è necessario un tubo di almeno DN {gewuenschteNennweite}.",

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
        <p class=""p"">{$"Diametro nominale troppo piccolo. Per il tubo dell'idrante {hydrantenTyp} è necessario un tubo di almeno DN {gewuenschteNennweite}."}</p>
    </div>
  </body>
</html>",
"ZuKleineNennweiteFuerHydrantenLeitung");
    }
    /// <summary>
    /// maximaleLaenge and aktuelleLaenge are shown with no unit added, so each must already carry
    /// one. The maximum comes first and the current length second.
    /// </summary>
    public static DitaText ZuleitungSicherheitsVentilZuLang(string maximaleLaenge, string aktuelleLaenge)
    {

      // The paragraph repeats the summary.
      return new DitaText(
        $"Il tubo dal generatore di calore alla valvola di sicurezza può essere lungo al massimo {maximaleLaenge}. Lunghezza attuale: {aktuelleLaenge}.",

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
        <p class=""p"">{$"Il tubo dal generatore di calore alla valvola di sicurezza può essere lungo al massimo {maximaleLaenge}. Lunghezza attuale: {aktuelleLaenge}."}</p>
    </div>
  </body>
</html>",
"ZuleitungSicherheitsVentilZuLang");
    }
    /// <summary>
    /// Constant text saying that only one component may be connected to a T-piece.
    /// </summary>
    public static DitaText ZuvieleBauteileAnTStueck()
    {

      // The summary and the paragraph are identical string literals.
      return new DitaText(
        "Al raccordo a T può essere collegato un solo componente.",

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
        <p class=""p"">{"Al raccordo a T può essere collegato un solo componente."}</p>
    </div>
  </body>
</html>",
"ZuvieleBauteileAnTStueck");
    }
    /// <summary>
    /// Constant text that allows at most one bypass pipe per supply section.
    /// </summary>
    public static DitaText ZuvieleBypassLeitungen()
    {

      // The summary and the paragraph are identical string literals.
      return new DitaText(
        "A una sezione di mandata può essere collegato al massimo un tubo di bypass.",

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
        <p class=""p"">{"A una sezione di mandata può essere collegato al massimo un tubo di bypass."}</p>
    </div>
  </body>
</html>",
"ZuvieleBypassLeitungen");
    }
    /// <summary>
    /// The summary asks for exactly one expansion vessel. The hint ties this to a distribution
    /// system with a single heat generator; the multi-boiler case is handled by
    /// ZuvieleHzMagsMehrkessel below.
    /// </summary>
    public static DitaText ZuvieleHzMags()
    {

      // The summary and the hint differ. The hint explains the single-generator rule instead of
      // repeating the count.
      return new DitaText(
        "Nel sistema di distribuzione è richiesto esattamente 1 vaso di espansione a diaframma.",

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
        <p class=""p"">{"Per un sistema di distribuzione con un solo generatore termico, è necessario un solo vaso di espansione."}</p>
    </div>
  </body>
</html>",
"ZuvieleHzMags");
    }
    /// <summary>
    /// BenötigteAnzahlMags is a string, not a number, and appears only in the summary. The caller
    /// supplies the already computed count, for example "3" gives "esattamente 3 vasi".
    /// </summary>
    public static DitaText ZuvieleHzMagsMehrkessel(string BenötigteAnzahlMags)
    {

      // The paragraph is an interpolated string with no holes. It states the rule in words: one
      // vessel per heat generator plus one for the rest of the network. So the number shown in the
      // summary is not repeated in the HTML.
      return new DitaText(
        $"Nel sistema di distribuzione devono essere disegnati esattamente {BenötigteAnzahlMags} vasi di espansione a membrana.",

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
        <p class=""p"">{$"È necessario un vaso di espansione per ogni generatore termico. Un vaso di espansione è necessario anche per il resto della rete di distribuzione."}</p>
    </div>
  </body>
</html>",
"ZuvieleHzMagsMehrkessel");
    }
    /// <summary>
    /// Constant text that allows at most one safety valve per hydraulic distribution system.
    /// </summary>
    public static DitaText ZuvieleHzSicherheitsVentile()
    {

      // The summary and the paragraph are identical string literals.
      return new DitaText(
        "Per ogni sistema di distribuzione idraulica può essere disegnata al massimo 1 valvola di sicurezza.",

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
        <p class=""p"">{"Per ogni sistema di distribuzione idraulica può essere disegnata al massimo 1 valvola di sicurezza."}</p>
    </div>
  </body>
</html>",
"ZuvieleHzSicherheitsVentile");
    }
    /// <summary>
    /// The summary cites a guideline recommendation to count only the two largest hot-water
    /// consumers per dwelling.
    /// </summary>
    public static DitaText ZuVieleMischverbraucherHinterThermostation()
    {

      // The hint's literal starts and ends with spaces and contains escaped quotes around "ignora"
      // and "Correggi". The escapes work here because the inner string is a regular string inside
      // the interpolation hole, not a verbatim one.
      return new DitaText(
        "Per ridurre il fabbisogno di energia, la linea guida VDI 2072 raccomanda di considerare solo le due utenze PWH più grandi per unità abitativa.",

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
        <p class=""p"">{"   Si prega di impostare le altre utenze su \"ignora\" il calcolo del flusso o di utilizzare la funzione rapida \"Correggi\" per prendere in considerazione solo le due utenze PWH più grandi.    "}</p>
    </div>
  </body>
</html>",
"ZuVieleMischverbraucherHinterThermostation");
    }
    /// <summary>
    /// Constant text about too many regulating valves in one supply area.
    /// </summary>
    public static DitaText ZuvieleRegulierventileInVersorgungsbereich()
    {

      // Unlike most summaries in this class, this sentence has no final full stop, and the
      // paragraph repeats it exactly.
      return new DitaText(
        "Ci sono troppe valvole di regolazione in un'area di fornitura",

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
        <p class=""p"">{"Ci sono troppe valvole di regolazione in un'area di fornitura"}</p>
    </div>
  </body>
</html>",
"ZuvieleRegulierventileInVersorgungsbereich");
    }
    /// <summary>
    /// Constant text that allows at most two return sections on the mixer bypass.
    /// </summary>
    public static DitaText ZuvieleRuecklaeufeAnBypass()
    {

      // The summary and the paragraph are identical string literals.
      return new DitaText(
        "Al bypass del miscelatore possono essere collegate al massimo due sezioni di ritorno.",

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
        <p class=""p"">{"Al bypass del miscelatore possono essere collegate al massimo due sezioni di ritorno."}</p>
    </div>
  </body>
</html>",
"ZuvieleRuecklaeufeAnBypass");
    }
    /// <summary>
    /// Constant text about too many invalid ring pipes being detected.
    /// </summary>
    public static DitaText ZuVieleUngueltigeRingleitungen()
    {

      // The summary and the paragraph are identical string literals.
      return new DitaText(
        "Troppi tubi ad anello non validi riconosciuti.",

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
        <p class=""p"">{"Troppi tubi ad anello non validi riconosciuti."}</p>
    </div>
  </body>
</html>",
"ZuVieleUngueltigeRingleitungen");
    }
    /// <summary>
    /// Constant text saying a bypass flow section may be followed by at most one flow section.
    /// </summary>
    public static DitaText ZuvieleVorlaufTeilstreckenImBypass()
    {

      // The summary and the paragraph are identical string literals.
      return new DitaText(
        "Una sezione di flusso di bypass può essere seguita da un massimo di una sezione di flusso.",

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
        <p class=""p"">{"Una sezione di flusso di bypass può essere seguita da un massimo di una sezione di flusso."}</p>
    </div>
  </body>
</html>",
"ZuvieleVorlaufTeilstreckenImBypass");
    }
    /// <summary>
    /// The AW_ prefix marks the wastewater messages, and their summaries end with a bracketed
    /// standard reference. geschwMin and geschwMax appear in both texts. fließgeschwindigkeit
    /// appears only in the summary, in parentheses after the range.
    /// </summary>
    public static DitaText AW_DruckleitungFließgeschwindigkeitsbereichverlassen(string geschwMin, string geschwMax, string fließgeschwindigkeit)
    {

      // The summary shows the range as "{geschwMin} - {geschwMax}", for example "0.7 m/s - 2.3
      // m/s" when the caller passes values with units. The hint places the same two values in its
      // sentence about the velocity lower and upper limits.
      return new DitaText(
        $"La velocità di flusso non rientra nell'intervallo consentito di {geschwMin} - {geschwMax}. ({fließgeschwindigkeit}). [DIN EN 12056-4 | Paragrafo 6.1]",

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
        <p class=""p"">{$"Oltre alle dimensioni specificate nella norma EN 12056-2, è necessario tenere conto che la velocità di flusso nella condotta forzata non deve scendere al di sotto di {geschwMin} o superare {geschwMax}."}</p>
    </div>
  </body>
</html>",
"AW_DruckleitungFließgeschwindigkeitsbereichverlassen");
    }
    /// <summary>
    /// The name contains ü, and the same spelling is passed as the final string literal.
    /// </summary>
    public static DitaText AW_DruckleitungInunbelüftetemAnschluss()
    {

      // The hint says pressure pipes must always be connected to a ventilated ground pipe or
      // collecting pipe, not to wastewater downpipes.
      return new DitaText(
        "Connessione non consentita della condotta forzata. [DIN EN 12056-4 | Paragrafo 5.2]",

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
        <p class=""p"">{"Le condotte forzate delle stazioni di sollevamento delle acque reflue non devono essere collegate ai pluviali delle acque reflue, ma devono sempre essere collegate al tubo aerato del terreno o al tubo di raccolta."}</p>
    </div>
  </body>
</html>",
"AW_DruckleitungInunbelüftetemAnschluss");
    }
    /// <summary>
    /// No parameters; the summary carries the whole rule, and the HTML only asks the user to check
    /// the drawing.
    /// </summary>
    public static DitaText AW_DruckleitungunterhalbRSEgrenze()
    {

      // The summary contains the bracketed standard reference, and the paragraph is the short
      // constant "Controllare il disegno."
      return new DitaText(
        "La condotta forzata dell'unità di sollevamento delle acque reflue deve essere posata con la base del circuito di riflusso almeno al di sopra del livello di riflusso. [DIN EN 12056-4 | Paragrafo 5.2]",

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
        <p class=""p"">{"Controllare il disegno."}</p>
    </div>
  </body>
</html>",
"AW_DruckleitungunterhalbRSEgrenze");
    }
    /// <summary>
    /// laengemax and gesamtlaenge appear only in the summary: the limit first, then the measured
    /// total in parentheses. Both are shown as passed, so units come from the caller.
    /// </summary>
    public static DitaText AW_EinzelanschlussleitungLaengeBelueftet(string laengemax, string gesamtlaenge)
    {

      // The paragraph is an interpolated string with no holes and holds a generic request to
      // verify the pipe network design, so the HTML does not show the lengths.
      return new DitaText(
        $"Un tubo di collegamento individuale ventilato non deve essere più lungo di {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Paragrafo 14.1.3.2]",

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
</html>",
"AW_EinzelanschlussleitungLaengeBelueftet");
    }
  }
}
