/*
 * Builds fixed Polish-language diagnostic texts for pipe-network planning checks, each returned as
 * a new DitaText. Every factory method composes a plain message, picks a text to wrap in the
 * shared HTML template through string.Format, and passes both, plus its own name from nameof, to
 * the DitaText constructor. The methods share no state besides the constant template, so they can
 * be called in any order and as often as needed. Some put the same message into both parts; others
 * put a remedy, a reason or a checklist into the HTML instead.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        const string titlePlaceholder = @"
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
</html>";


        /// <summary>
        /// Takes no input and returns a fixed text saying that a circulation flow path must start
        /// at a layered connection.
        /// </summary>
        public static DitaText EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            var message = "Ścieżka przepływu cyrkulacyjnego musi zaczynać się od złącza warstwowego.";
            // The message is passed as the argument, not as the format, so braces inside it are
            // copied literally and are not parsed as holes.
            var ditaMessage = string.Format(titlePlaceholder, message);
            // The third argument is the method's name fixed at compile time, so renaming the
            // method changes this value for anything that stores or compares it.
            return new DitaText(message, ditaMessage, nameof(EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst));
        }

        public static DitaText EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden(string RohrOderBauteilAnschlussName, string Bauteil, string Anschluss)
        {
            // The three names appear only in the plain message. A null argument is interpolated as
            // empty text, so the sentence is still built rather than throwing.
            var message = $@"Nie można określić połączenia z {RohrOderBauteilAnschlussName} dla komponentu {Bauteil} z połączeniem {Anschluss}.";

            // The HTML part is not the message but a checklist (pipe order and the component's
            // product sequence) written as a ul list. The list reaches the page as real markup
            // because the template does not encode its argument.
            var ditaMessage = string.Format(titlePlaceholder, $@"Sprawdź    <ul>
  <li>kolejność rur</li>
  <li>sekwencję produktu komponentu</li>
</ul>");
            return new DitaText(message, ditaMessage, nameof(EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden));
        }

        public static DitaText EsKannKeinKaltwasserZirkulationsKreisGebildetWerden()
        {
            // Cold-water counterpart of the next method: the circulation does not start in the
            // cold-water section of the same chiller.
            var message = "Nie można utworzyć obiegu cyrkulacyjnego, ponieważ cyrkulacja nie rozpoczyna się w sekcji zimnej wody tej samej chłodnicy wody lodowej.";
            var ditaMessage = string.Format(titlePlaceholder, message);
            return new DitaText(message, ditaMessage, nameof(EsKannKeinKaltwasserZirkulationsKreisGebildetWerden));
        }

        public static DitaText EsKannKeinWarmwasserZirkulationsKreisGebildetWerden()
        {
            // Hot-water counterpart of the previous method, naming the water heater instead of the
            // chiller.
            var message = "Nie można utworzyć obiegu cyrkulacyjnego, ponieważ cyrkulacja nie rozpoczyna się w sekcji ciepłej wody tego samego podgrzewacza CWU.";
            var ditaMessage = string.Format(titlePlaceholder, message);
            return new DitaText(message, ditaMessage, nameof(EsKannKeinWarmwasserZirkulationsKreisGebildetWerden));
        }

        public static DitaText EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst(string Apparat, string Auslegungsvolumenstrom, string maximal_zulaessige_Druckdifferenz)
        {
            // All values are strings, so any number formatting and units must already be in what
            // the caller passes. The device name is wrapped in quotes, and the same text, values
            // included, becomes the HTML body.
            var message = $@"Nie można znaleźć ""{Apparat}"", którego strata ciśnienia przy szczytowym przepływie objętościowym {Auslegungsvolumenstrom} jest mniejsza niż {maximal_zulaessige_Druckdifferenz}.";
            var ditaMessage = string.Format(titlePlaceholder, message);
            return new DitaText(message, ditaMessage, nameof(EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst));
        }

        public static DitaText EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden(string tsDn)
        {
            var message = $@"Dla średnicy nominalnej DN {tsDn} nie jest dostępna tuleja przeciwpożarowa.";
            // The HTML gives a remedy, matching the sleeve size to the pipe size, and does not
            // repeat the tsDn value shown in the plain message.
            var ditaMessage = string.Format(titlePlaceholder, $@"Należy dostosować nominalną szerokość tulei przeciwpożarowej do nominalnej szerokości TS.");
            return new DitaText(message, ditaMessage, nameof(EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden));
        }

        public static DitaText EsKonnteKeinePassendePumpeErmitteltWerden(string Druckdifferenz, string VolumenstromMitEinheit)
        {
            // Builds the text from the pressure difference and the flow with unit, both used
            // verbatim, and reuses it unchanged for the HTML.
            var message = $@"Nie można znaleźć odpowiedniej pompy, która generowałaby różnicę ciśnień {Druckdifferenz} przy przepływie objętościowym {VolumenstromMitEinheit}.";
            var ditaMessage = string.Format(titlePlaceholder, message);
            return new DitaText(message, ditaMessage, nameof(EsKonnteKeinePassendePumpeErmitteltWerden));
        }

        public static DitaText EsKonnteKeinInlinerFormstueckErmitteltWerden()
        {
            // An ordinary string, so the quotes around the section-type name are escaped with
            // backslashes rather than doubled.
            var message = "Nie można było określić złączki wewnętrznej. Konieczne może być dostosowanie serii rur dla typu sekcji \"Rura okładzinowa Inliner\".";
            var ditaMessage = string.Format(titlePlaceholder, message);
            return new DitaText(message, ditaMessage, nameof(EsKonnteKeinInlinerFormstueckErmitteltWerden));
        }

        public static DitaText EsKonnteKeinPassendesProduktErmitteltWerden(string Bauteil, string Nennweite)
        {
            // States that no product was found at the given DN or any larger size. The search
            // itself is not done here.
            var message = $@"Nie znaleziono odpowiedniego produktu dla ""{Bauteil}"" o średnicy nominalnej DN {Nennweite} lub większej.";
            var ditaMessage = string.Format(titlePlaceholder, message);
            return new DitaText(message, ditaMessage, nameof(EsKonnteKeinPassendesProduktErmitteltWerden));
        }

        public static DitaText EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst(string maximale_Stroemungsgeschwindigkeit_in_MeterProSec, string Auslegungsvolumenstrom_in_LtrProSec, string maximal_zulaessige_Druckdifferenz_in_hPa)
        {
            // The three values are placed in order: maximum velocity, design flow, then allowed
            // pressure loss. The method converts nothing, so the units in the parameter names must
            // already match the values passed.
            var message = $@"Nie można znaleźć separatora rurowego, który spełniałby maksymalną prędkość przepływu {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} przy projektowym przepływie objętościowym {Auslegungsvolumenstrom_in_LtrProSec}, którego strata ciśnienia jest mniejsza niż {maximal_zulaessige_Druckdifferenz_in_hPa} i którego maksymalne natężenie przepływu nie jest przekroczone.";
            var ditaMessage = string.Format(titlePlaceholder, message);
            return new DitaText(message, ditaMessage, nameof(EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst));
        }

        public static DitaText EsSindNurWickeldaemmungenOderDaemmschalenErlaubt()
        {
            // Reports a product sequence that mixes insulation shells with wrap insulation; all
            // products must be of one type.
            var message = @"Sekwencja produktów dla izolacji obejmuje powłoki izolacyjne i izolację otulającą. Wszystkie produkty muszą być tego samego typu.";
            var ditaMessage = string.Format(titlePlaceholder, message);
            return new DitaText(message, ditaMessage, nameof(EsSindNurWickeldaemmungenOderDaemmschalenErlaubt));
        }

        public static DitaText EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt()
        {
            // Limit of one water heater per hot-water flow path; the method itself counts nothing.
            var message = @"Obecnie obsługiwany jest tylko jeden podgrzewacz CWU na ścieżkę przepływu CWU.";
            var ditaMessage = string.Format(titlePlaceholder, message);
            return new DitaText(message, ditaMessage, nameof(EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt));
        }

        public static DitaText EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt()
        {
            // Cold-water version of the limit above: one chiller per cold-water flow path.
            var message = "Obecnie obsługiwana jest tylko jedna chłodnica zimnej wody na ścieżkę przepływu PWC.";
            var ditaMessage = string.Format(titlePlaceholder, message);
            return new DitaText(message, ditaMessage, nameof(EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt));
        }

        public static DitaText EsWurdeKeinPassenderWinkelGefunden(string winkel, string Nennweite)
        {
            // Reports a missing bend of the given angle and DN in the pipe sequence, without
            // saying how the calculation proceeds.
            var message = $@"W sekwencji rur nie znaleziono odpowiedniego ugięcia {winkel} w DN {Nennweite}.";
            var ditaMessage = string.Format(titlePlaceholder, message);
            return new DitaText(message, ditaMessage, nameof(EsWurdeKeinPassenderWinkelGefunden));
        }

        public static DitaText EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0(string winkel, string Nennweite)
        {
            // Same wording as the previous method plus a note that the calculation continues with
            // a zeta value of 0. This method only reports that; continuing is up to the caller.
            var message = $@"W sekwencji rur nie znaleziono odpowiedniego ugięcia {winkel} w DN {Nennweite}. Obliczenia są kontynuowane z wartością zeta równą 0.";
            var ditaMessage = string.Format(titlePlaceholder, message);
            return new DitaText(message, ditaMessage, nameof(EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0));
        }

        public static DitaText FallleitungDnKleiner70()
        {
            // The bracketed norm reference is kept only in the plain message, while the HTML
            // advises checking the pipe product sequence and the diameters.
            var message = $@"Nie jest dostępna rura o średnicy co najmniej DN 70. [DIN 1986-100 | Paragraf 14.1.4]";
            var ditaMessage = string.Format(titlePlaceholder, $@"Należy sprawdzić kolejność produktów rurowych i schemat dla określonych średnic nominalnych.");
            

            return new DitaText(message, ditaMessage, nameof(FallleitungDnKleiner70));
        }
        public static DitaText FallleitungenAnbindungFehlerhaft()
        {
            // The HTML gives the reason for the 45° connection rule, avoiding noise and air leaks,
            // instead of repeating it.
            var message = $@"Rury spustowe o długości ponad 10 metrów muszą być podłączone do kolektora lub rur podziemnych pod kątem 45°. [DIN 1986-100 | Paragraf 6.2.2]";
            var ditaMessage = string.Format(titlePlaceholder, $@"Aby uniknąć hałasu i przecieków powietrza, rury spustowe o długości powyżej 10 metrów muszą być podłączone do rur zbiorczych lub podziemnych pod kątem 45°.");

            return new DitaText(message, ditaMessage, nameof(FallleitungenAnbindungFehlerhaft));
        }
        public static DitaText FallleitungenAnschlussfrei_Success()
        {
            // A success text, not an error, so these factories also report checks that passed.
            var message = $@"Rury spustowe zostały zaplanowane z ""strefami bez połączeń"". [DIN 1986-100 | Paragraf 6.2.2]";
            var ditaMessage = string.Format(titlePlaceholder, $@"Strefy wolne od połączeń zostały sprawdzone zgodnie z normą.");
            return new DitaText(message, ditaMessage, nameof(FallleitungenAnschlussfrei_Success));
        }
        
        public static DitaText FallleitungEndetMitFallleitungsverzug()
        {
            var message = $@"Łańcuch rur spustowych może kończyć się tylko rurą spustową, a nie opóźnieniem rury spustowej.";
            var ditaMessage = string.Format(titlePlaceholder, $@"Należy odpowiednio zmodyfikować rysunek.");


            return new DitaText(message, ditaMessage, nameof(FallleitungEndetMitFallleitungsverzug));
        }
        public static DitaText FallleitungenGroesser22MeterEinleitungAnschlussfrei()
        {
            // The HTML repeats the message without the bracketed reference. The 22 m and 1.5 m
            // limits exist here only as text; this method compares nothing.
            var message = $@"Rury spustowe o długości ponad 22 metrów wymagają ""strefy wolnej od przyłączy"": po przejściu do rury kolektora nie może być odpływu przez co najmniej 1,5 metra. [DIN 1986-100 | Paragraf 6.2.2.3]";
            var ditaMessage = string.Format(titlePlaceholder, $@"Rury spustowe o długości ponad 22 metrów wymagają ""strefy wolnej od przyłączy"": po przejściu do rury kolektora nie może być odpływu przez co najmniej 1,5 metra.");
            return new DitaText(message, ditaMessage, nameof(FallleitungenGroesser22MeterEinleitungAnschlussfrei));
        }
        public static DitaText FallleitungenGroesser22MeterEndeAnschlussfrei()
        {
            // Second zone rule for stacks over 22 m: the last stack section must be at least 2 m
            // long.
            var message = $@"Rury spustowe o długości powyżej 22 metrów wymagają ""strefy wolnej od przyłączy"": ostatni odcinek rury spustowej musi mieć co najmniej 2 metry długości. [DIN 1986-100 | Paragraf 6.2.2.3]";
            var ditaMessage = string.Format(titlePlaceholder, $@"Rury spustowe o długości powyżej 22 metrów wymagają ""strefy wolnej od przyłączy"": ostatni odcinek rury spustowej musi mieć co najmniej 2 metry długości.");

            return new DitaText(message, ditaMessage, nameof(FallleitungenGroesser22MeterEndeAnschlussfrei));
        }
        public static DitaText FallleitungenKleiner22MeterEinleitungAnschlussfrei()
        {
            var message = $@"Rury spustowe o długości od 10 m do 22 m wymagają ""strefy wolnej od przyłączy"": przez co najmniej 1 m po przejściu do rury kolektora nie może nastąpić żadne odprowadzenie. [DIN 1986-100 | Paragraf 6.2.2.3]";
            var ditaMessage = string.Format(titlePlaceholder, $@"Rury spustowe o długości od 10 m do 22 m wymagają ""strefy wolnej od przyłączy"": przez co najmniej 1 m po przejściu do rury kolektora nie może nastąpić żadne odprowadzenie.");
            return new DitaText(message, ditaMessage, nameof(FallleitungenKleiner22MeterEinleitungAnschlussfrei));
        }
        public static DitaText FallleitungenKleiner22MeterEndeAnschlussfrei()
        {
            var message = $@"Rury spustowe o długości od 10 m do 22 m wymagają ""strefy wolnej od połączeń"": ostatni odcinek rury spustowej musi mieć co najmniej 2 m długości. [DIN 1986-100 | Paragraf 6.2.2.3]";
            var ditaMessage = string.Format(titlePlaceholder, $@"Rury spustowe o długości od 10 m do 22 m wymagają ""strefy wolnej od połączeń"": ostatni odcinek rury spustowej musi mieć co najmniej 2 m długości.");

            return new DitaText(message, ditaMessage, nameof(FallleitungenKleiner22MeterEndeAnschlussfrei));
        }
        public static DitaText FallleitungenUmgehungsleitungErforderlich()
        {
            // The HTML adds that connection-free zones alone do not counter the pressure swings in
            // such stacks; a bypass pipe is always needed.
            var message = $@"Rury spustowe o długości powyżej 22 metrów wymagają zastosowania rury obejściowej. [DIN 1986-100 | Paragraf 6.2.2.4]";
            var ditaMessage = string.Format(titlePlaceholder, $@"W przypadku rur spustowych dłuższych niż 22 metry zawsze należy przewidzieć rurę obejściową. Samo przeciwdziałanie oczekiwanym wahaniom ciśnienia za pomocą ""obszarów rur bez połączeń"" nie jest wystarczające." );

            return new DitaText(message, ditaMessage, nameof(FallleitungenUmgehungsleitungErforderlich));
        }
        public static DitaText FallleitungMehrAls4Küchenabläufe(string selectedRohrDn)
        {
            // The count of 4 kitchen drains and the DN 80 limit are fixed in the text; only the
            // chosen pipe's DN comes from the caller, as given.
            var message = $@"Istnieją więcej niż 4 odpływy kuchenne, a średnica nominalna DN {selectedRohrDn} wybranej rury jest mniejsza niż DN 80. [DIN 1986-100 | Paragraf 14.1.4]";
            var ditaMessage = string.Format(titlePlaceholder, $@"Należy sprawdzić kolejność rur i schemat dla ustalonych średnic nominalnych.");


            return new DitaText(message, ditaMessage, nameof(FallleitungMehrAls4Küchenabläufe));
        }
        public static DitaText FallleitungMussMitHauptLueftungAnfangen()
        {
            // Reports that the first stack section must connect to the main ventilation.
            var message = $@"Pierwszy odcinek rury spustowej musi być podłączony do głównego systemu wentylacji.";
            var ditaMessage = string.Format(titlePlaceholder, $@"Należy odpowiednio zmodyfikować rysunek.");

            return new DitaText(message, ditaMessage, nameof(FallleitungMussMitHauptLueftungAnfangen));
        }
        public static DitaText FallleitungRwMindestGroesse(string mindestRohrGröße)
        {
            var message = $@"Nie jest dostępna rura o średnicy wewnętrznej co najmniej {mindestRohrGröße}. [DIN EN 12056-3 | Tabela 8]";
            var ditaMessage = string.Format(titlePlaceholder, $@"Należy sprawdzić kolejność produktów rurowych i schemat dla określonych średnic nominalnych.");


            return new DitaText(message, ditaMessage, nameof(FallleitungRwMindestGroesse));
        }

        



    }
}
