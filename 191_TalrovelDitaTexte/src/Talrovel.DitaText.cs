/*
 * Builds user-facing messages about drainage and pipe-network design problems, each as a DitaText
 * holding a plain-text sentence, a small HTML page and an identifying name. Each public static
 * method builds its text string and then an HTML document from the same fixed head and stylesheet
 * link, with a single paragraph inserted into the body. The third constructor argument is always
 * nameof of the method itself, so the method name doubles as the message identifier. String
 * parameters are placed into the sentences exactly as the caller formats them, and no method reads
 * or keeps shared state, so they can be called in any order. In every method here a bracketed
 * reference appears only in the plain text and never in the HTML paragraph.
 */
using Talrovel.Messages.Contracts;
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
	/// <summary>
	/// Takes no input, so both strings are constant; the plain text states the requirement while
	/// the HTML paragraph instead lists the system limits the user should check.
	/// </summary>
	public static DitaText AW_Gefaelle0UndNichtSuperTube()
	{
	    // A verbatim string without the $ prefix, so any braces typed into it would stay literal
	    // characters.
	    var text = @"Det kreves en gradient på mer enn 0° for dimensjonering av seksjonen.";
	
	    // Because this literal is both interpolated and verbatim, each doubled quote yields one
	    // quote character and the doubled braces in the style rule yield literal CSS braces; a
	    // single brace there would start an interpolation hole and break compilation. The one real
	    // hole is the {@"..."} in the paragraph, which embeds a second verbatim string. The line
	    // break right after the opening quote means the result begins with a newline before
	    // <html>.
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Kontroller om systemgrensene for Weltavia Silent-Pro SuperTube er overskredet, f.eks. om det er uautoriserte horisontale retningsendringer, om lengden på fallrørsforsinkelsen er overskredet eller om den maksimale strømningshastigheten i henhold til Weltavia-forskriftene er overskredet."}</p>
    </div>
  </body>
</html>";

	    // nameof produces the literal method name, so renaming this method also changes the
	    // identifier stored in the returned DitaText.
	    return new DitaText(text, ditaSource, nameof(AW_Gefaelle0UndNichtSuperTube));
	}
	/// <summary>
	/// The limit value appears in both strings, but the summed area is used only in the plain text,
	/// so the HTML paragraph never shows the actual total.
	/// </summary>
	public static DitaText AW_GesamtFlaecheZuGross(string maximalZulässigeFläche, string flächenSumme)
	{
	    // Both values are inserted as given; the caller must supply them with any units already
	    // attached, because the sentence adds none.
	    var text = $@"Summen av dreneringsarealene overskrider det maksimalt tillatte arealet på {maximalZulässigeFläche} (faktisk: {flächenSumme}). [DIN 1986-100 | avsnitt 14.2.1]";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"For dreneringsområder som er større enn {maximalZulässigeFläche}, må dreneringen av områdene verifiseres ved hjelp av en simulering."}</p>
    </div>
  </body>
</html>";

	    // Passes the method's own name as the identifier, as every factory method here does.
	    return new DitaText(text, ditaSource, nameof(AW_GesamtFlaecheZuGross));
	}
	/// <summary>
	/// Both strings use the same sentence and the same value, so a change to the wording has to be
	/// made in two places to keep them matching.
	/// </summary>
	public static DitaText AW_HauptlüftungKleinerDn70(string nennweite)
	{
	    // The sentence puts "DN " in front of the value, so the caller should pass the bare size;
	    // a value that already carries the prefix would print it twice.
	    var text = $@"Hovedventilasjonssystemer må prosjekteres i minst DN 70 (tilgjengelig: DN {nennweite}).";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Hovedventilasjonssystemer må prosjekteres i minst DN 70 (tilgjengelig: DN {nennweite})."}</p>
    </div>
  </body>
</html>";

	    // The identifier comes from nameof, so it contains the non-ASCII letter of the method
	    // name.
	    return new DitaText(text, ditaSource, nameof(AW_HauptlüftungKleinerDn70));
	}
	/// <summary>
	/// Takes no input; the HTML paragraph explains when the limited-use case is allowed, while the
	/// text only states the restriction.
	/// </summary>
	public static DitaText AW_HebeanlageBegrenzteVerwendung()
	{
	    var text = @"Små løftestasjoner er kun egnet for begrenset bruk. [DIN EN 12050-3 | avsnitt 1]";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"For kloakkløfteenheter for begrenset bruk i henhold til EN 12050-3 kan Qp være mindre enn innkommende Qww hvis produsenten spesifiserer omfanget av avviket."}</p>
    </div>
  </body>
</html>";

	    // Returns the constant texts under the method's name.
	    return new DitaText(text, ditaSource, nameof(AW_HebeanlageBegrenzteVerwendung));
	}
	/// <summary>
	/// The HTML paragraph repeats the plain sentence word for word and adds a second sentence, so
	/// an edit to the first sentence belongs in both literals.
	/// </summary>
	public static DitaText AW_HebeanlageDruckleitungFehlerhaft()
	{
	    var text = @"Trykkrøret til en løftestasjon må føres over tilbakestrømningsnivået.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Trykkrøret til en løftestasjon må føres over tilbakestrømningsnivået. Tilkobling uten høydeforskyvning er ikke tillatt."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_HebeanlageDruckleitungFehlerhaft));
	}
	/// <summary>
	/// Takes no input; the text reports that nothing is connected and the HTML paragraph asks the
	/// user to complete the pipe network.
	/// </summary>
	public static DitaText AW_HebeAnlageNichtKomplettAngeschlossen()
	{
	    var text = @"Ingen avløpsobjekter er koblet til løfteenhetskomponenten.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Dreneringsobjekter som er koblet til en avløpsløftestasjon er obligatoriske for en beregning. Vennligst fullfør rørnettverket."}</p>
    </div>
  </body>
</html>";

	    // Note that the identifier keeps the capital A of the method name, which differs in case
	    // from the other lift-unit methods.
	    return new DitaText(text, ditaSource, nameof(AW_HebeAnlageNichtKomplettAngeschlossen));
	}
	/// <summary>
	/// Both parameters appear only in the plain text, in the order required volume then maximum
	/// usable volume; the HTML paragraph is a fixed piece of advice.
	/// </summary>
	public static DitaText AW_HebeanlageNutzvolumen(string volumenDruckleitung, string nutzvolumenProdukt)
	{
	    // The text holds two bracketed standard references inline, the first in the sentence and
	    // the second as the trailing bracket.
	    var text = $@"Løfteenheten er kun egnet for begrenset bruk i henhold til DIN EN 12050-3, ettersom det nødvendige bruksvolumet på {volumenDruckleitung} ikke er tilgjengelig. (maks. brukbart volum = {nutzvolumenProdukt}). [DIN EN 12056-4 | Paragraf 6.3]";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Kontroller trykkledningen eller den valgte løfteenheten."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_HebeanlageNutzvolumen));
	}
	/// <summary>
	/// The symbol name opens the sentence, so an empty string would leave the text starting with a
	/// space.
	/// </summary>
	public static DitaText AW_HebeanlageZuKlein(string symbolname)
	{
	    var text = $@"{symbolname} kan ikke overføre den innkommende volumstrømmen permanent.";
	
	    // The inner $@ string has no holes, so it produces the same value as a plain verbatim
	    // string would.
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Vennligst velg et annet produkt med passende egenskaper."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_HebeanlageZuKlein));
	}
	/// <summary>
	/// Both values are used in the text and again in the HTML paragraph, in the order actual value
	/// then target value; the HTML version omits only the trailing reference.
	/// </summary>
	public static DitaText AW_IstKleinerSollFliessgeschw(string istFließgeschw, string sollFließgeschw)
	{
	    // The sentence adds no unit, so the caller's formatted strings must carry their own units.
	    var text = $@"Den faktiske strømningshastigheten for seksjonen {istFließgeschw} er mindre enn målstrømningshastigheten for {sollFließgeschw}. [DIN 1986-100 | avsnitt 14.3.2]";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Den faktiske strømningshastigheten for seksjonen {istFließgeschw} er mindre enn målstrømningshastigheten for {sollFließgeschw}."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_IstKleinerSollFliessgeschw));
	}
	/// <summary>
	/// Works like the flow-speed method above but for volume flow: actual value first, required
	/// value second, repeated in both strings.
	/// </summary>
	public static DitaText AW_IstKleinerSollVolumenstrom(string istVolumenstrom, string sollVolumenstrom)
	{
	    var text = $@"Den faktiske volumstrømmen for seksjonen {istVolumenstrom} er mindre enn den nødvendige målvolumstrømmen på {sollVolumenstrom}. [DIN 1986-100 | Paragraf 14.3.4]";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Den faktiske volumstrømmen for seksjonen {istVolumenstrom} er mindre enn den nødvendige målvolumstrømmen på {sollVolumenstrom}."}</p>
    </div>
  </body>
</html>";

	    // The identifier is taken from nameof and so follows the method name exactly.
	    return new DitaText(text, ditaSource, nameof(AW_IstKleinerSollVolumenstrom));
	}
	/// <summary>
	/// Takes no input and uses one sentence for both outputs; since they are two separate literals,
	/// editing one does not update the other.
	/// </summary>
	public static DitaText AW_JederFliesswegMussGenauEinStartbauteilEnthalten()
	{
	    var text = @"En strømningsbane kan bare inneholde nøyaktig én rørtilkobling.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"En strømningsbane kan bare inneholde nøyaktig én rørtilkobling."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_JederFliesswegMussGenauEinStartbauteilEnthalten));
	}
	/// <summary>
	/// The first value is the section size that has no matching roof outlet and the second is the
	/// size used instead; both get a "DN " prefix in the text, and neither appears in the HTML
	/// paragraph.
	/// </summary>
	public static DitaText AW_KeinDachablaufInTeilstreckenNennweite(string teilsteckenNennweite, string dachablaufNennweite)
	{
	    var text = $@"Det finnes ikke noe takutløp tilgjengelig i den nominelle seksjonsstørrelsen DN {teilsteckenNennweite}. I stedet er det utviklet et produkt i DN {dachablaufNennweite}.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Vennligst sjekk de nominelle breddene på de tilgjengelige takutløpsproduktene og den nominelle bredden på den tilsvarende seksjonen."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_KeinDachablaufInTeilstreckenNennweite));
	}
	/// <summary>
	/// Takes no input; the text states that the product sequence is unsuitable and the HTML
	/// paragraph asks for another sequence with suitable lift units.
	/// </summary>
	public static DitaText AW_KeineFaekalienHebeanlageInProduktfolge()
	{
	    var text = @"Den valgte produktsekvensen er ikke egnet for avløpsvann som inneholder fekalier.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Vennligst velg en annen produktsekvens med løfteenheter som er egnet for fekalieholdig avløpsvann."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_KeineFaekalienHebeanlageInProduktfolge));
	}
	/// <summary>
	/// The two counts arrive as strings and are placed as "unedited of total", so for 3 unedited
	/// out of 10 sections the caller passes "3" and "10"; neither count reaches the HTML paragraph.
	/// </summary>
	public static DitaText AW_KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
	{
	    var text = $@"I rørnettverket er {uneditedTsAnzahl} av {allTsAnzahl} kollektorrørene er ennå ikke redigert.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Rediger delene av strømningsveiene."}</p>
    </div>
  </body>
</html>";

	    // Returns the message under the method's name.
	    return new DitaText(text, ditaSource, nameof(AW_KeineFestgelegteTeilstreckenLaenge));
	}
	/// <summary>
	/// Takes no input; it is the roof-drain variant of the yard-drain method below, and the two
	/// share an identical HTML paragraph.
	/// </summary>
	public static DitaText AW_KeineRegenspendeDachAblaeufe()
	{
	    // This sentence differs from the yard-drain one only in the kind of drain it names.
	    var text = @"Det er ikke angitt noe nedbørstillegg for dimensjonering av taknedløp.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Vennligst angi en nedbørshastighet i alternativene."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_KeineRegenspendeDachAblaeufe));
	}
	/// <summary>
	/// Takes no input; same HTML paragraph as the roof-drain variant above, with a text naming yard
	/// drains.
	/// </summary>
	public static DitaText AW_KeineRegenspendeHofAblaeufe()
	{
	    var text = @"Det er ikke angitt noe nedbørstillegg for dimensjonering av gårdsavløp.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Vennligst angi en nedbørshastighet i alternativene."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_KeineRegenspendeHofAblaeufe));
	}
	/// <summary>
	/// All three parameters appear only in the plain text: the missing count and total are joined
	/// with a slash, so "2" and "5" print as 2/5, and the return period is followed by the word for
	/// years, so the caller passes the bare number.
	/// </summary>
	public static DitaText AW_KeineRegenspendeRRR(string anzahlFehlend, string gesamtAnzahl, string jährlichkeit)
	{
	    var text = $@"For beregning av fordrøyningsareal for regnvann, {anzahlFehlend}/{gesamtAnzahl} regnhendelser, mangler regnutbyttet. Returperiode: {jährlichkeit} år.";
	
	    // The paragraph is a fixed request to enter the missing values and shows none of the
	    // counts.
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Vennligst skriv inn de manglende nedbørdonasjonene i alternativene."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_KeineRegenspendeRRR));
	}
	/// <summary>
	/// The defined sizes arrive as one string, so the caller must join a list into the separator
	/// form it wants shown; the value appears only in the plain text.
	/// </summary>
	public static DitaText AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten(string festgelegteNennweiten)
	{
	    var text = $@"Ingen kontinuerlig nominell bredde tilgjengelig for nedløpsrør. Følgende nominelle bredder er definert: {festgelegteNennweiten}.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Se rørproduktsekvensen og diagrammet for spesifiserte nominelle bredder."}</p>
    </div>
  </body>
</html>";

	    // Returns the message under the method's name.
	    return new DitaText(text, ditaSource, nameof(AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten));
	}
	/// <summary>
	/// The pipe size appears in both strings with a "DN " prefix; the parameter keeps its
	/// capitalised name as it stands.
	/// </summary>
	public static DitaText AW_KeinRohrGenuegtAnlaufbedingung(string Rohrnennweite)
	{
	    var text = $@"Det finnes ikke noe rør som oppfyller oppstartsbetingelsen for trykkavløp. Gjelder også for det valgte røret i DN {Rohrnennweite}. [DIN 1986-100 | avsnitt 14.3.5]";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Det finnes ikke noe rør som oppfyller oppstartsbetingelsen for trykkavløp. Gjelder også for det valgte røret i DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>";

	    // The identifier comes from nameof of this method.
	    return new DitaText(text, ditaSource, nameof(AW_KeinRohrGenuegtAnlaufbedingung));
	}
	/// <summary>
	/// Paired with the method two below: this one covers a pipe size equal to the outlet size, and
	/// its HTML paragraph ties the rule to outlets with horizontal discharge.
	/// </summary>
	public static DitaText AW_KeinRohrGleichDachablauf(string bauteilNennweite)
	{
	    // The sentence adds "DN " before the value, so a bare size is expected.
	    var text = $@"Det finnes ingen rør med en nominell diameter som er lik den nominelle diameteren DN {bauteilNennweite} på takutløpet.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Den nominelle diameteren på seksjonen på et takutløp med horisontalt utløp må være identisk med den nominelle diameteren på takutløpet."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_KeinRohrGleichDachablauf));
	}
	/// <summary>
	/// Takes no input and repeats one sentence in both outputs.
	/// </summary>
	public static DitaText AW_KeinRohrInBemessungstabellenGroesse()
	{
	    var text = @"Ingen rør tilgjengelig i dimensjoneringstabellstørrelse.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Ingen rør tilgjengelig i dimensjoneringstabellstørrelse."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_KeinRohrInBemessungstabellenGroesse));
	}
	/// <summary>
	/// The counterpart of the equal-size method above: here the pipe size must be less than or
	/// equal to the outlet size, and the HTML paragraph ties this to outlets with vertical
	/// discharge.
	/// </summary>
	public static DitaText AW_KeinRohrKleinerGleichDachablauf(string bauteilNennweite)
	{
	    // Only the plain text carries the outlet size; the HTML paragraph states the general rule
	    // without it.
	    var text = $@"Det finnes ingen rør med en nominell diameter som er mindre enn eller lik den nominelle diameteren DN {bauteilNennweite} på takutløpet.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Den nominelle diameteren på seksjonen på et takutløp med vertikalt utløp må være mindre enn eller lik den nominelle diameteren på takutløpet."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_KeinRohrKleinerGleichDachablauf));
	}
	/// <summary>
	/// The first value is the minimum size that could not be met and the second is the size the
	/// calculation continues with; both appear in both strings with a "DN " prefix.
	/// </summary>
	public static DitaText AW_KeinRohrMitNennweiteGroßGenug(string mindestNennweite, string rohrNennweite)
	{
	    var text = $@"Ingen rør med nominell diameter >= DN {mindestNennweite} tilgjengelig. Fortsett med rør i DN {rohrNennweite}. [DIN 1986-100 | avsnitt 14.3.2]";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Ingen rør med nominell diameter >= DN {mindestNennweite} tilgjengelig. Fortsett med rør i DN {rohrNennweite}."}</p>
    </div>
  </body>
</html>";

	    // The identifier contains the non-ASCII letter of the method name, as nameof returns it
	    // unchanged.
	    return new DitaText(text, ditaSource, nameof(AW_KeinRohrMitNennweiteGroßGenug));
	}
	/// <summary>
	/// Takes no input; the same sentence serves as text and paragraph for the missing license of
	/// the pressure-drainage part.
	/// </summary>
	public static DitaText AW_LizenzFür_DR_fehlt()
	{
	    var text = @"Trykkavløpsrørene tas kun med i beregningen med en tilsvarende lisens.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Trykkavløpsrørene tas kun med i beregningen med en tilsvarende lisens."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_LizenzFür_DR_fehlt));
	}
	/// <summary>
	/// The vacuum-drainage counterpart of the method above, again with identical text and
	/// paragraph.
	/// </summary>
	public static DitaText AW_LizenzFür_VAC_fehlt()
	{
	    var text = @"Vakuumavløpsrør tas kun med i beregningen hvis det finnes en tilsvarende lisens.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Vakuumavløpsrør tas kun med i beregningen hvis det finnes en tilsvarende lisens."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_LizenzFür_VAC_fehlt));
	}
	/// <summary>
	/// Takes no input; the text states the 45° rule with a reference and the HTML paragraph asks
	/// for a check of the pipe network.
	/// </summary>
	public static DitaText AW_Lueftungsumlenkung()
	{
	    var text = @"Ventilasjonsrørets nedbøyning må dimensjoneres ved 45°. [DIN 1986-100 | avsnitt 6.5.1]";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Vennligst sjekk utformingen av rørnettet."}</p>
    </div>
  </body>
</html>";

	    // Returns the message under the method's name.
	    return new DitaText(text, ditaSource, nameof(AW_Lueftungsumlenkung));
	}
	/// <summary>
	/// Structured like the method above for ventilation joins, with an HTML paragraph that asks for
	/// the same check in slightly different wording.
	/// </summary>
	public static DitaText AW_LueftungszusammenFuehrungen()
	{
	    var text = @"Skjøter på ventilasjonskanaler må utformes i 45°. [DIN 1986-100 | avsnitt 6.5.1]";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Vennligst kontroller utformingen av rørnettet."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_LueftungszusammenFuehrungen));
	}
	/// <summary>
	/// Takes no input; the text states what is not allowed and the HTML paragraph lists the vent
	/// pipes a lift unit may connect to.
	/// </summary>
	public static DitaText AW_LüftungHebeanlage()
	{
	    var text = @"Det er ikke tillatt å koble ventilasjon fra løftestasjoner til nedløpsrør. [DIN 1986-100 | avsnitt 6.5.3]";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Ventilasjonsrøret til løfteenhetene kan kobles til både hovedventilasjon og sekundærventilasjonsrør, men ikke til nedløpsrør."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_LüftungHebeanlage));
	}
	/// <summary>
	/// Takes no input; the limit is written as the digit 1 inside the literal, so changing the
	/// limit means editing the sentence.
	/// </summary>
	public static DitaText AW_MehrAls1EntwaesserungsObjekt()
	{
	    var text = @"En strømningsbane kan inneholde maksimalt 1 dreneringsobjekt.";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Se den tilhørende delen."}</p>
    </div>
  </body>
</html>";

	    return new DitaText(text, ditaSource, nameof(AW_MehrAls1EntwaesserungsObjekt));
	}
	/// <summary>
	/// Takes no input; the plain text ends with a bracketed tag that the HTML paragraph leaves out,
	/// and the two sentences also use different words for the flow path.
	/// </summary>
	public static DitaText AW_MehrAlsEinVakuumVentil()
	{
	    var text = @"Det er mer enn én vakuumventil i strømningsveien. [ACO]";
	
	    var ditaSource = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Det er mer enn én vakuumventil i strømningsbanen."}</p>
    </div>
  </body>
</html>";

	    // Returns the message under the method's name.
	    return new DitaText(text, ditaSource, nameof(AW_MehrAlsEinVakuumVentil));
	}
    }
}
