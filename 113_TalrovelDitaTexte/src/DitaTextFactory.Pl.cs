/*
 * Builds the Polish-language check messages for this partial factory class. Each public static
 * method returns a DitaText made of a plain message, a structured recommendation and the name of
 * the method itself. Messages with parameters insert caller-supplied strings through string.Format
 * or through concatenation. The recommendation is always passed as the single argument to the
 * shared DitaTextStructure format string. None of the methods here writes a field, so they depend
 * on no call order and can be used independently.
 */
using System.Reflection;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        #region DiN1988-300: Regulierung

        /// <summary>
        /// Reports a valve whose operating point lies outside its permitted authority range. All
        /// seven values arrive as strings the caller has already formatted, so units and rounding
        /// are chosen outside this method. The plain text carries the numbers, while the structured
        /// part carries only fixed remedy advice as a list.
        /// </summary>
        public static DitaText RegulierVentilAusserhalbVonAutoritaetsBereich(string ventilBezeichnung, string autoritaetMax, string autoritaetMin, string autoritaetMaxKv, string autoritaetMinKv, string ventilAutoritaet, string ventilAutoritaetKv)
        {
            // Placeholders {0} to {6} are filled in the same order as the seven parameters, so
            // adding or reordering a parameter means renumbering here. A literal brace in this
            // template would have to be doubled, or string.Format throws a FormatException.
            string text = @"Pozostaje zakres uprawnień zaworu ""{0}"" {1}-{2}% (wartość Kv {3}-{4} m³/h). Punkt pracy: {5}% (wartość Kv {6} m³/h).";

            // string.Format renders a null argument as an empty string, so a null
            // ventilBezeichnung, for example, produces empty quotes rather than an exception.
            string gerenderterText = string.Format(text, ventilBezeichnung, autoritaetMax, autoritaetMin, autoritaetMaxKv, autoritaetMinKv, ventilAutoritaet, ventilAutoritaetKv);

            // The verbatim list markup, including its line breaks and spaces, is passed whole as
            // the argument to DitaTextStructure. Because it is an argument and not the format
            // string, braces inside it would not need escaping.
            string gerenderterDit = string.Format(DitaTextStructure, @"Należy sprawdzić zastosowanie innej technologii sterowania.      <ul>
  <li>Zastosować regulację wielostopniową z elementem sterującym przed urządzeniem.</li>
  <li>Dostosować przebieg przewodów rurowych.</li>
  <li>Zmienić kolejność produktów.</li>
  <li>Zmiana dopuszczalnego zakresu regulacji w opcjach projektowych.</li>
</ul>");

            // GetCurrentMethod().Name yields this method's own name, so renaming the method also
            // changes the identifier stored in the DitaText. The same holds for every factory
            // method below.
            return new DitaText(gerenderterText, gerenderterDit, MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region DiN1988-300: Druckbereich sekundär

        /// <summary>
        /// Reports that the pressure difference at a control valve is above the permitted maximum.
        /// {0} receives the limit and {1} the actual value, both as strings the caller formats.
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUeberschritten(string MaxDifferenzdruck, string Differenzdruck)
        {
            string text = @"Maksymalne dopuszczalne przeciwciśnienie {0} zostało przekroczone na zaworze regulacyjnym ({1}).";

            string gerenderterText = string.Format(text, MaxDifferenzdruck, Differenzdruck);

            // This case has no separate recommendation text. The rendered message itself is
            // wrapped by DitaTextStructure, so both parts of the DitaText show the same sentence.
            string gerenderterDit = string.Format(DitaTextStructure, gerenderterText);

            return new DitaText(gerenderterText, gerenderterDit, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Built the same way as the maximum case, but for the lower limit: {0} is the minimum and
        /// {1} the actual value, and the message doubles as the recommendation.
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUnterschritten(string MinDifferenzdruck, string Differenzdruck)
        {
            string text = @"Minimalne dopuszczalne ciśnienie wsteczne {0} jest podcięte na zaworze regulacyjnym ({1}).";

            string gerenderterText = string.Format(text, MinDifferenzdruck, Differenzdruck);

            string gerenderterDit = string.Format(DitaTextStructure, gerenderterText);

            return new DitaText(gerenderterText, gerenderterDit, MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region RBZ

        /// <summary>
        /// Like most methods in this RBZ group, this one takes no input and returns fixed texts: a
        /// problem statement, plus advice to correct the drawing.
        /// </summary>
        public static DitaText RBZ_RaumHoeheZuGering()
        {
            var fehlermeldung = @"Wysokość pomieszczenia jest zbyt niska.";
            var empfehlung = @"Popraw rysunek.";

            // Only the recommendation is wrapped by DitaTextStructure; the error text is stored as
            // given, so the two DitaText strings differ in form as well as content.
            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        public static DitaText RBZ_HorizontaleLeitungZuNaheAnAnschluss()
        {
            var fehlermeldung = @"Pozioma rura wejściowa znajduje się w obszarze połączenia komponentu.";
            var empfehlung = @"Popraw rysunek.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        public static DitaText RBZ_VertikaleLeitungZuNaheAnAnschluss()
        {
            var fehlermeldung = @"Przychodząca rura pionowa znajduje się w obszarze połączenia komponentu.";
            var empfehlung = @"Popraw rysunek.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        public static DitaText RBZ_KonstruktionInnerhalbRaumgrenzeNichtMoeglich()
        {
            var fehlermeldung = @"Konstrukcja nie jest możliwa w granicach pomieszczenia.";
            var empfehlung = @"Prosimy o poprawienie rysunku.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        public static DitaText RBZ_UmlueftungAbstand()
        {
            var fehlermeldung = @"Nie można zaprojektować cyrkulacji powietrza z powodu niewystarczającej odległości.";
            var empfehlung = @"Prosimy o poprawienie rysunku.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        public static DitaText RBZ_UmlueftungZwischenVerbraucher()
        {
            var fehlermeldung = @"Obieg powietrza nie może być umieszczony pomiędzy dwoma ostatnimi odbiornikami.";
            var empfehlung = @"Prosimy o poprawienie rysunku.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        public static DitaText RBZ_UmlueftungRaumgrenze()
        {
            var fehlermeldung = @"Nie można zaprojektować cyrkulacji powietrza, ponieważ wysokość pomieszczenia jest mniejsza niż wysokość ciągu.";
            var empfehlung = @"Prosimy o poprawienie rysunku.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// The only parameterised RBZ message. FaseLength is inserted as is, so the caller decides
        /// the number format and unit.
        /// </summary>
        public static DitaText RBZ_SammelleitungFase(string FaseLength)
        {
            // With FaseLength "30 mm" the text ends in "ze skosem 30 mm."; a null value leaves the
            // gap empty.
            var fehlermeldung = string.Format(@"Rur zbiorczych nie można podłączyć do rury pionowej ze skosem {0}.", FaseLength);
            var empfehlung = string.Format(@"Prosimy o poprawienie rysunku.", FaseLength);

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        public static DitaText RBZ_VerbraucherImAusfaedelungsbereich()
        {
            var fehlermeldung = @"W obszarze gwintowania nie może być żadnych konsumentów.";
            var empfehlung = @"Prosimy o poprawienie rysunku.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        public static DitaText RBZ_UmlueftungAbstandHorizontal()
        {
            var fehlermeldung = @"Nie można zaprojektować cyrkulacji powietrza z powodu niewystarczającej odległości poziomej.";
            var empfehlung = @"Prosimy o poprawienie rysunku.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region Rohrlaenge

        /// <summary>
        /// Fixed text saying the pipe length cannot be determined because of the pipe fittings. The
        /// recommendation repeats the cause and adds what to check: the segment length and the
        /// number of bends.
        /// </summary>
        public static DitaText RohrlaengeKleiner0()
        {
            var fehlermeldung = @"Długości rur nie można określić ze względu na złączki rurowe.";
            var empfehlung = @"Nie można określić długości rury na podstawie złączek rurowych. Należy sprawdzić długość odcinka i liczbę kolanek.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region Rücklauftemp größer VLTemp

        /// <summary>
        /// Both temperatures are strings and are only displayed; nothing in this method compares
        /// them.
        /// </summary>
        public static DitaText RuecklaufTemperaturGroesserVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            // For example, 70 and 55 render as "(temperatura systemu 70/55)", with the supply
            // value first and the return value second.
            var fehlermeldung = string.Format("Sprawdź wpisy temperatury pod kątem wiarygodności (temperatura systemu {0}/{1}).", vorlauftemperatur, rücklauftemperatur);
            var empfehlung = string.Format("  Temperatura zasilania musi być zawsze wyższa niż temperatura powrotu.   ", vorlauftemperatur, rücklauftemperatur);

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region Sammelleitung_Mindestens_DN50
        /// <summary>
        /// Zeigt folgenden Meldungstext an: "Rura kolektora musi mieć minimalną średnicę nominalną DN 50. [DIN 1986-100 | Paragraf 14.1.3.3]".
        /// </summary>
        /// <returns>
        /// Gibt die im ditaxml hinterlegten Texte zurück.
        /// </returns>
        public static DitaText SammelLeitungMindestensDN50()
        {
            // The norm reference in square brackets is plain text. This string never passes
            // through string.Format as a format string, so the brackets and any braces added here
            // need no escaping.
            var fehlermeldung = @"Rura kolektora musi mieć minimalną średnicę nominalną DN 50. [DIN 1986-100 | Paragraf 14.1.3.3]";
            var empfehlung = @"W opcjach wybierz serie rur, które zawierają wymagane szerokości nominalne (lub większe).";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Same structure as the DN 50 check. The threshold of more than two WCs and the size DN
        /// 100 are written into the literal rather than passed in, so changing a limit means
        /// editing this text.
        /// </summary>
        public static DitaText SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein()
        {
            var fehlermeldung = @"Rura przyłączeniowa zbiorcza z więcej niż 2 WC musi być zaprojektowana w co najmniej DN 100. [DIN 1986-100 | Paragraf 14.1.3.3]";
            var empfehlung = @"W opcjach wybierz serie rur, które zawierają wymagane średnice nominalne (lub większe).";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region Rohrnetz Mag Fehlt

        public static DitaText RohrnetzMagFehlt()
        {
            var fehlermeldung = @"Membranowe naczynie wzbiorcze jest wymagane dla sieci rur w hydraulicznym systemie dystrybucji.";
            // string.Format is called here with no arguments, but the text is still parsed as a
            // format string. It contains no braces today; any literal brace added later must be
            // doubled to avoid a FormatException. The escaped quotes appear in the output.
            var empfehlung = string.Format("Na każdy generator termiczny wymagane jest jedno przeponowe naczynie wzbiorcze. Membranowe naczynie wzbiorcze jest również wymagane dla pozostałej części sieci systemu dystrybucji. To \"przeponowe naczynie wzbiorcze sieci rur\" musi być oddzielone od generatorów termicznych zaworem odcinającym oprócz zaworu kołpakowego.");

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region Ermittle Rohrreihe Result No Resultlist
        /// <summary>
        /// Zeigt den folgenden Meldungstext an: "Nie znaleziono serii rur "Rohrreihe"."
        /// </summary>
        /// <returns>
        /// Gibt die im ditaxml hinterlegten Texte zurück.
        /// </returns>
        public static DitaText RohrreiheNichtGefunden(string Rohrreihe)
        {
            // Built by concatenation, so braces in Rohrreihe cannot break formatting, and a null
            // name is joined as an empty string. For example, Rohrreihe "PE-X" gives "Nie
            // znaleziono serii rur PE-X.", while null gives text ending in "rur .".
            var fehlermeldung = @"Nie znaleziono serii rur " + Rohrreihe + ".";

            // The message is reused as the recommendation. Being an argument of DitaTextStructure
            // rather than its format string, it needs no brace escaping.
            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, fehlermeldung), MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region RohrKreuzungsPunktWirdNichtUnterstuetzt
        public static DitaText RohrKreuzungsPunktWirdNichtUnterstuetzt()
        {
            var fehlermeldung = @" Liczba wylotów przekracza maksymalne wyloty przechowywanej armatury.";
            var empfehlung = @"Należy skorygować przebieg rur tak, aby zmniejszyć liczbę wylotów lub podłączyć rury ciągłe tak, aby nie było zwarć.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region Rohr ist nicht gesetzt, obwohl die Teilstrecke bereits dimensioniert wurde
        public static DitaText RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde()
        {
            var fehlermeldung = @"Rura nie jest ustawiona, chociaż sekcja została już zwymiarowana.";
            // Error text and recommendation are the same sentence, so both parts of the DitaText
            // read alike; keep the two literals in step when editing.
            var empfehlung = @"Rura nie jest ustawiona, chociaż sekcja została już zwymiarowana.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region RueckflussVerhindererImVorlauf
        public static DitaText RueckflussVerhindererImVorlauf()
        {
            var fehlermeldung = @"W rurze przepływowej znajduje się zawór zwrotny.";
            var empfehlung = @"Zawory zwrotne są zwykle instalowane w rurze powrotnej.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region Spueltechnik



        #region Spueltechnik_ZuVieleTeilnehmerFuerCANBus
        /// <summary>
        /// Zeigt folgenden Meldungstext an: "Zbyt wielu uczestników magistrali CAN. Urządzenia podrzędne: {0}. Master: {1}. ..."
        /// </summary>
        /// <returns>
        /// Gibt die im ditaxml hinterlegten Texte zurück.
        /// </returns>
        public static DitaText Spueltechnik_ZuVieleTeilnehmerFuerCANBus(string AnzahlSlaves, string AnzahlMaster)
        {
            // The limit of 62 bus participants per master is part of the literal, not a computed
            // value. {0} takes the slave count and {1} the master count; for example, 70 and 1
            // give "Urządzenia podrzędne: 70. Master: 1.".
            var fehlermeldung = string.Format("Zbyt wielu uczestników magistrali CAN. Urządzenia podrzędne: {0}. Master: {1}. Do jednego urządzenia nadrzędnego można podłączyć maksymalnie 62 uczestników magistrali CAN. Zmień slave na master. Lub zmień właściwość \"Control added\" na \"Yes\" dla komponentu z przypisanym połączeniem master.", AnzahlSlaves, AnzahlMaster);

            // The recommendation is a second string.Format over an identical template with the
            // same arguments, so both parts carry the same text. A change of wording has to be
            // made in both literals.
            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, string.Format("Zbyt wielu uczestników magistrali CAN. Urządzenia podrzędne: {0}. Master: {1}. Do jednego urządzenia nadrzędnego można podłączyć maksymalnie 62 uczestników magistrali CAN. Zmień slave na master. Lub zmień właściwość \"Control added\" na \"Yes\" dla komponentu z przypisanym połączeniem master.", AnzahlSlaves, AnzahlMaster)), MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden
        /// <summary>
        /// Zeigt den folgenden Check-Text an: "Für Druckstufe 1 wurde noch keine Simulation für die Spültechnik vorgenommen."
        /// </summary>
        /// <returns>
        /// Gibt den im ditaxml hinterlegten Texte zurück.
        /// </returns>
        public static DitaText Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden(string druckstufenNummer)
        {
            // For example, druckstufenNummer "2" renders the message ending in "w stopniu
            // ciśnienia 2.".
            var fehlermeldung = string.Format("Symulacja nie została jeszcze przeprowadzona dla systemu płukania w stopniu ciśnienia {0}.", druckstufenNummer);

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, string.Format("Sprawdź technologię płukania w symulacji.", druckstufenNummer)), MethodBase.GetCurrentMethod().Name);
        }
        #endregion



        #endregion

        #region Komponenten check
        /// <summary>
        /// The cleaning-access checks encode their distances (20, 40 and 60 metres) and the norm
        /// paragraph directly in the text. A different spacing rule therefore needs an edited or
        /// new method rather than an argument.
        /// </summary>
        public static DitaText ReinigungsverschlüsseAlle20Meter()
        {
            var fehlermeldung = @"Korki czyszczące w rurach podziemnych i kolektorach muszą być rozmieszczone co najmniej co 20 metrów. [DIN 1986-100 | Paragraf 6.6]";
            var empfehlung = @"Aby umożliwić czyszczenie rury, co 20 metrów należy umieścić korki czyszczące.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter()
        {
            var fehlermeldung = @"Studzienki z otwartym przepływem należy umieszczać co 60 m w rurach podziemnych bez zmiany kierunku. [DIN 1986-100 | Paragraf 6.6]";
            var empfehlung = @"Co 60 m należy zapewnić zaślepki umożliwiające czyszczenie rury.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }


        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter()
        {
            var fehlermeldung = @"Zamknięcia czyszczące w rurach podziemnych bez zmiany kierunku muszą być zapewnione co najmniej co 40 metrów. [DIN 1986-100 | Paragraf 6.6]";
            var empfehlung = @"Aby umożliwić czyszczenie rury, co 40 metrów należy umieścić zaślepki czyszczące.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        public static DitaText ReinigungsrohreAmEndeDerFallleitung()
        {
            var fehlermeldung = @"Na końcu rury spustowej muszą znajdować się rury czyszczące. [DIN 1986-100 | Paragraf 6.6]";
            var empfehlung = @"Rury czyszczące w rurach spustowych lub zakończeniach rur muszą być umieszczone w dostępnych punktach na przejściu z rury pionowej do rury zbiorczej.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }



        /// <summary>
        /// Fixed text requiring a manhole outside the building before the public sewer, with the
        /// same norm reference as the cleaning-access checks above.
        /// </summary>
        public static DitaText SchachtNachKanalanschlussErforderlich()
        {
            var fehlermeldung = @"Konieczne jest zapewnienie studzienki na zewnątrz budynku przed kanalizacją publiczną. [DIN 1986-100 | Paragraf 6.6]";
            var empfehlung = @"Należy zapewnić zaślepki umożliwiające czyszczenie przewodów rurowych.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region RLV

        /// <summary>
        /// Error text and recommendation are identical here as well, so the user sees the same
        /// sentence in both places of the DitaText.
        /// </summary>
        public static DitaText RlvBefindetSichNichtInVerbraucherTeilstrecke()
        {
            var fehlermeldung = @"Złączka powrotna nie znajduje się na tym samym odcinku (rurze przyłączeniowej) co powiązany grzejnik.";
            var empfehlung = @"Złączka powrotna nie znajduje się na tym samym odcinku (rurze przyłączeniowej) co powiązany grzejnik.";

            return new DitaText(fehlermeldung, string.Format(DitaTextStructure, empfehlung), MethodBase.GetCurrentMethod().Name);
        }
        #endregion
    }
}
