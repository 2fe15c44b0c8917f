/*
 * Builds Italian user messages as DitaText objects, covering circulation systems, regulating
 * valves, separation stations, water hardness, pressure stages, ventilation and drawing data.
 * Every method follows one pattern: it interpolates its string arguments into a short message,
 * passes a longer explanation as the only argument to string.Format with the class's shared
 * DitaTextHtmlFormat member, and hands its own name to the constructor through nameof. The methods
 * share no mutable state and can be called in any order. Each call constructs a new DitaText.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The circulation-system name appears inside escaped double quotes in the short text only.
        /// The detail sentence is constant, so calls with different names differ only in the first
        /// argument. A null name interpolates as an empty string, which leaves an empty pair of
        /// quotes rather than throwing.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_statisch(string zirkulationsAnlage)
        {
            return new DitaText(
                $"La simulazione non è ancora stata eseguita per il sistema di circolazione a regolazione statica \"{zirkulationsAnlage}\".",
                string.Format(DitaTextHtmlFormat,
            $"Si prega di verificare la circolazione nella simulazione."), nameof(TW_Simualtionspflicht_statisch));
        }

        /// <summary>
        /// Counterpart of the static variant above. Here the name is interpolated at the very start
        /// of the short text, followed by an apostrophe and a colon. The detail explains why a
        /// physical simulation is needed in addition to the standard's operating points.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_thermisch(string zirkulationsAnlage)
        {
            return new DitaText(
                $@"{zirkulationsAnlage}':Il calcolo di simulazione deve ancora essere eseguito per verificare completamente il bilanciamento idraulico.",
                string.Format(DitaTextHtmlFormat,
            $"I punti di funzionamento determinati dalla norma possono discostarsi dai punti di funzionamento reali. Pertanto, per garantire il bilanciamento idraulico è assolutamente necessaria una simulazione fisica. Eseguire la simulazione per il sistema di circolazione."), nameof(TW_Simualtionspflicht_thermisch));
        }
        /// <summary>
        /// All three KV values arrive as already formatted strings, so number format and precision
        /// come from the caller. The method only places them. For example, kvSoll "2.5", kvMin
        /// "0.4" and kvMax "1.6" read as target 2.5 with range 0.4 - 1.6.
        /// </summary>
        public static DitaText TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(string kvSoll, string kvMin, string kvMax)
        {
            return new DitaText(
                $"Il valore KV richiesto (target: {kvSoll}) dal calcolo non può essere impostato dalla valvola di regolazione selezionata (intervallo KV: {kvMin} - {kvMax}).",
                string.Format(DitaTextHtmlFormat,
            $"Il bilanciamento idraulico del sistema deve essere verificato con la simulazione."), nameof(TW_StatischesRegulierVentilKonnteNichtEingestelltWerden));
        }

        /// <summary>
        /// Both flow values are preformatted strings and appear only in the short text. The detail
        /// is a fixed instruction to split the consumers across several separation stations. No
        /// comparison of the two values takes place in this method.
        /// </summary>
        public static DitaText TW_TrennstationFoerderstromZuGross(string förderstrom, string maxFörderstrom)
        {
            return new DitaText(
                $"La portata di picco richiesta di {förderstrom} non può essere trasportata (max. {maxFörderstrom} con alimentazione supplementare).",
                string.Format(DitaTextHtmlFormat,
            $"Si prega di suddividere le utenze in più stazioni di separazione."), nameof(TW_TrennstationFoerderstromZuGross));
        }

        /// <summary>
        /// Takes no input, so every call yields the same text. The bracketed tag at the end of the
        /// short text is part of the literal and passes through unchanged.
        /// </summary>
        public static DitaText TW_TrennstationMagFehlt()
        {
            return new DitaText(
                "Non è stato previsto alcun vaso di espansione a membrana dopo la stazione di separazione. [TELVIRO]",
                string.Format(DitaTextHtmlFormat,
            $"Le variazioni di temperatura nel sistema portano a fluttuazioni di pressione che possono causare malfunzionamenti o interruzioni del funzionamento. Queste fluttuazioni di pressione vengono assorbite ed eliminate con un vaso di espansione a membrana, che riduce anche il numero di cicli grazie ai piccolissimi prelievi sul lato pressione."), nameof(TW_TrennstationMagFehlt));
        }

        /// <summary>
        /// Belongs to the separation-station group but takes only the required peak flow and
        /// reports no maximum. The detail asks for a second inlet and its supply.
        /// </summary>
        public static DitaText TW_TrennstationZweiterZulaufWirdBenoetigt(string förderstrom)
        {
            return new DitaText(
                $"La portata di picco richiesta di {förderstrom} non può essere convogliata in modo permanente. È quindi necessario un secondo ingresso.",
                string.Format(DitaTextHtmlFormat,
            $"Si prega di pianificare un secondo ingresso e la relativa alimentazione."), nameof(TW_TrennstationZweiterZulaufWirdBenoetigt));
        }

        /// <summary>
        /// The same sentence, with both hardness values, serves as the short text and as the HTML
        /// detail, so a wording change has to be made in both places to keep them alike. The method
        /// does not compare the values; it states the relation whatever is passed, e.g. "14" and
        /// "20".
        /// </summary>
        public static DitaText TW_UeberfluessigerEnthaerter(string aktuelleWasserhärte,string zielWasserhärte)
        {
            return new DitaText(
                $"Il sistema di addolcimento non è necessario in quanto la durezza in ingresso {aktuelleWasserhärte} è inferiore o uguale alla durezza target {zielWasserhärte}.",
                string.Format(DitaTextHtmlFormat,
            $"Il sistema di addolcimento non è necessario in quanto la durezza in ingresso {aktuelleWasserhärte} è inferiore o uguale alla durezza target {zielWasserhärte}."), nameof(TW_UeberfluessigerEnthaerter));
        }

        /// <summary>
        /// The id is quoted in both parts with escaped double quotes. Because the text only says
        /// the type is ignored, skipping it is left to the caller.
        /// </summary>
        public static DitaText TW_unbekannteNutzungsart(string nutzungsartId)
        {
            return new DitaText(
                $"Il tipo di utilizzo sconosciuto \"{nutzungsartId}\" viene ignorato.",
                string.Format(DitaTextHtmlFormat,
            $"Il tipo di utilizzo sconosciuto \"{nutzungsartId}\" viene ignorato."), nameof(TW_unbekannteNutzungsart));
        }

        /// <summary>
        /// Same shape as the usage-type message above, applied to a usage-unit id. The two literals
        /// differ in grammatical agreement, so they are kept as separate methods rather than one
        /// shared template.
        /// </summary>
        public static DitaText TW_unbekannteNutzungseinheit(string nutzungseinheitId)
        {
            return new DitaText(
                $"L'unità di utilizzo sconosciuta \"{nutzungseinheitId}\" viene ignorata.",
                string.Format(DitaTextHtmlFormat,
            $"L'unità di utilizzo sconosciuta \"{nutzungseinheitId}\" viene ignorata."), nameof(TW_unbekannteNutzungseinheit));
        }

        /// <summary>
        /// The two valve names are quoted in argument order. Swapping them changes the wording but
        /// not the nameof identifier, so anything keyed on that identifier treats both orders
        /// alike.
        /// </summary>
        public static DitaText TW_UnerlaubteMischungVonAutoRegulierventilen(string regulierventil1, string regulierventil2)
        {
            return new DitaText(
                $"Non è consentita la combinazione di \"{regulierventil1}\" e \"{regulierventil2}\".",
                string.Format(DitaTextHtmlFormat,
            $"Si prega di decidere a favore di una sola variante."), nameof(TW_UnerlaubteMischungVonAutoRegulierventilen));
        }

        /// <summary>
        /// Parameterless and fully constant: the short and detail texts are the same sentence, and
        /// nothing in the message identifies which bypass is meant.
        /// </summary>
        public static DitaText TW_UngueltigerBypassInZirkulationskreis()
        {
            return new DitaText(
                "Bypass non valido nei circuiti di circolazione.",
                string.Format(DitaTextHtmlFormat,
            $"Bypass non valido nei circuiti di circolazione."), nameof(TW_UngueltigerBypassInZirkulationskreis));
        }

        /// <summary>
        /// The short text carries a bracketed standard reference, and the detail names the kinds of
        /// component not allowed in the flow path. Neither part has a placeholder, so the $ prefix
        /// on these literals produces plain constant strings.
        /// </summary>
        public static DitaText TW_UngueltigesBauteilInHydrFliessweg()
        {
            return new DitaText(
                $"Componente non ammissibile nel percorso di flusso verso il LWÜ [DIN 1988-600 | Paragrafo 4.2]",
                string.Format(DitaTextHtmlFormat,
            $"Per garantire l'affidabilità dell'alimentazione in caso di incendio, non sono ammessi componenti come filtri, riduttori di pressione e un sistema di aumento della pressione nel percorso di flusso verso l'LWÜ o l'idrante a muro di tipo F."), nameof(TW_UngueltigesBauteilInHydrFliessweg));
        }

        /// <summary>
        /// The argument is inserted as text into both parts. The detail places it after "di" and
        /// drops the bracketed standard reference, so the two renderings are not identical.
        /// </summary>
        public static DitaText TW_WasserhärteValidierung(string AnzahlTeilstreckenInError)
        {
            return new DitaText(
                $"Le misure di trattamento dell'acqua per prevenire la formazione di pietre sono raccomandate nelle sezioni {AnzahlTeilstreckenInError}. [DIN 1988-200 par. 12.3.2]",
                string.Format(DitaTextHtmlFormat,
            $"Le misure di trattamento dell'acqua per prevenire la formazione di pietre sono raccomandate nelle sezioni di {AnzahlTeilstreckenInError}."), nameof(TW_WasserhärteValidierung));
        }

        /// <summary>
        /// Constant message stating that a section may have only one incoming section. The detail
        /// only asks the user to check the drawing.
        /// </summary>
        public static DitaText TW_ZuvieleEingehendeTeilstrecken()
        {
            return new DitaText(
                $"Errore nel disegno: questa sezione potrebbe avere solo una sezione in entrata.",
                string.Format(DitaTextHtmlFormat,
            $"Controllare il disegno."), nameof(TW_ZuvieleEingehendeTeilstrecken));
        }

        /// <summary>
        /// This method and the next one cover the two sides of a single rule. This one reports a
        /// transfer injection-line component used outside an injection circuit; the next reports an
        /// injection circuit that lacks one.
        /// </summary>
        public static DitaText UebergangEinspritzleitungAusserhalbVonBypass()
        {
            return new DitaText(
                $"Un componente del tubo di iniezione di trasferimento può essere utilizzato solo in combinazione con un circuito di iniezione.",
                string.Format(DitaTextHtmlFormat,
            $"Verificare l'uso previsto e la situazione di installazione."), nameof(UebergangEinspritzleitungAusserhalbVonBypass));
        }

        /// <summary>
        /// The same sentence forms both parts; it tells the user to replace the injection valve
        /// with the transfer component.
        /// </summary>
        public static DitaText UebergangEinspritzleitungFehltInEinspritzschaltung()
        {
            return new DitaText(
                $"È stato riconosciuto un circuito di iniezione. Si prega di sostituire la valvola di iniezione con un componente del tubo di iniezione di trasferimento.",
                string.Format(DitaTextHtmlFormat,
            $"È stato riconosciuto un circuito di iniezione. Si prega di sostituire la valvola di iniezione con un componente del tubo di iniezione di trasferimento."), nameof(UebergangEinspritzleitungFehltInEinspritzschaltung));
        }

        /// <summary>
        /// The methods with this prefix and an underscore form a group of pressure-stage errors.
        /// Because nameof returns the full method name, each variant carries its own distinct
        /// identifier.
        /// </summary>
        public static DitaText UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe()
        {
            return new DitaText(
                $"Stadio di pressione non valido: il percorso del flusso si estende su più di uno stadio di pressione.",
                string.Format(DitaTextHtmlFormat,
            $"Stadio di pressione non valido: il percorso del flusso si estende su più di uno stadio di pressione."), nameof(UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe));
        }

        /// <summary>
        /// Second pressure-stage variant, for a pressure-regulating unit inside a circulating line.
        /// Like its sibling, it repeats the short text as the detail.
        /// </summary>
        public static DitaText UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein()
        {
            return new DitaText(
                $"Stadio di pressione non valido: un'unità di regolazione della pressione non deve far parte di una tubazione di circolazione.",
                string.Format(DitaTextHtmlFormat,
            $"Stadio di pressione non valido: un'unità di regolazione della pressione non deve far parte di una tubazione di circolazione."), nameof(UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein));
        }

        /// <summary>
        /// Both temperatures are preformatted strings. The text says the mixer value is ignored and
        /// the inlet temperature is used instead; that describes a decision made by the caller,
        /// since nothing is calculated here.
        /// </summary>
        public static DitaText UmlenkschaltungVorlauftemperaturWirdIgnoriert(string mischerTemperatur, string vorlaufTemperatur)
        {
            return new DitaText(
                $"La temperatura di mandata inserita nel miscelatore ({mischerTemperatur}) viene ignorata per un circuito deviatore. Il calcolo continua con la temperatura in ingresso di {vorlaufTemperatur}.",
                string.Format(DitaTextHtmlFormat,
            $"La temperatura di mandata inserita nel miscelatore ({mischerTemperatur}) viene ignorata per un circuito deviatore. Il calcolo continua con la temperatura in ingresso di {vorlaufTemperatur}."), nameof(UmlenkschaltungVorlauftemperaturWirdIgnoriert));
        }

        /// <summary>
        /// Both names appear in single quotes in each part. For example, propertyName "Length" and
        /// beschriftungsViewModel "PipeLabel" give 'Length' di 'PipeLabel'.
        /// </summary>
        public static DitaText UnbekanntesBeschriftungsProperty(string propertyName, string beschriftungsViewModel)
        {
            return new DitaText(
                $"La funzione di etichettatura '{propertyName}' di '{beschriftungsViewModel}' non è più disponibile. Aggiornare il modello di etichettatura.",
                string.Format(DitaTextHtmlFormat,
            $"La funzione di etichettatura '{propertyName}' di '{beschriftungsViewModel}' non è più disponibile. Aggiornare il modello di etichettatura."), nameof(UnbekanntesBeschriftungsProperty));
        }

        /// <summary>
        /// The symbol follows a colon without quotes, so an empty or null symbol leaves the text
        /// ending in a colon and a space.
        /// </summary>
        public static DitaText UnbekanntesZeichnungsBauteil(string Symbol)
        {
            return new DitaText(
                $"Componente di disegno sconosciuto: {Symbol}",
                string.Format(DitaTextHtmlFormat,
            $"Componente di disegno sconosciuto: {Symbol}"), nameof(UnbekanntesZeichnungsBauteil));
        }

        /// <summary>
        /// Cites a standard paragraph in the short text only. The detail is an instruction to add a
        /// ventilation pipe for the downpipe.
        /// </summary>
        public static DitaText UnbeluefteteFallleitung()
        {
            return new DitaText(
                $"Il pluviale non ha ventilazione [DIN 1986-100 | Paragrafo 6.5.1]",
                string.Format(DitaTextHtmlFormat,
            $"Aggiungere un tubo di ventilazione per il pluviale."), nameof(UnbeluefteteFallleitung));
        }

        /// <summary>
        /// Generic message with no context, so every call produces identical text and cannot point
        /// to a particular connection.
        /// </summary>
        public static DitaText UngueltigeBauteilverbindung()
        {
            return new DitaText(
                $"Connessione componente non valida.",
                string.Format(DitaTextHtmlFormat,
            $"Connessione componente non valida."), nameof(UngueltigeBauteilverbindung));
        }

        /// <summary>
        /// The short text names the disallowed interconnection of ventilation sections, and the
        /// detail asks for a check of the flow path and the ventilation or chaining type.
        /// </summary>
        public static DitaText UngueltigeLueftungsTeilstrecke()
        {
            return new DitaText(
                $"Interconnessione non consentita di sezioni di ventilazione nel percorso di ventilazione",
                string.Format(DitaTextHtmlFormat,
            $"Verificare il percorso del flusso e il tipo di ventilazione o di concatenamento."), nameof(UngueltigeLueftungsTeilstrecke));
        }

        /// <summary>
        /// Only the short text carries the standard reference. The detail rewords the problem and
        /// adds an instruction to check the pipes.
        /// </summary>
        public static DitaText UngueltigerLueftungsZusammenschluss()
        {
            return new DitaText(
                $"Combinazione di liquidi di ventilazione FT e SW [DIN 1986-100 | Paragrafo 6.5.4]",
                string.Format(DitaTextHtmlFormat,
            $"Combinazione di tubazioni di ventilazione FT e SW. Controllare le tubazioni."), nameof(UngueltigerLueftungsZusammenschluss));
        }

        /// <summary>
        /// The same fixed sentence forms both parts, and no identifier of the affected object is
        /// included.
        /// </summary>
        public static DitaText UngueltigeRohrsegmentDaten()
        {
            return new DitaText(
                $"L'oggetto contiene dati non validi per un segmento di tubo.",
                string.Format(DitaTextHtmlFormat,
            $"L'oggetto contiene dati non validi per un segmento di tubo."), nameof(UngueltigeRohrsegmentDaten));
        }

        /// <summary>
        /// Reports that no circulation circuit was recognised. The detail only asks the user to
        /// check the network.
        /// </summary>
        public static DitaText UngueltigerZirkulationskreis()
        {
            return new DitaText(
                $"Il circuito di circolazione non è stato riconosciuto.",
                string.Format(DitaTextHtmlFormat,
            $"Controllare la rete."), nameof(UngueltigerZirkulationskreis));
        }
        /// <summary>
        /// The same sentence forms both parts, stating that the subnetwork behind a ring must be
        /// self-contained.
        /// </summary>
        public static DitaText UngueltigeTeilstreckeHinterRing()
        {
            return new DitaText(
                $"La sottorete dietro un anello deve essere autonoma.",
                string.Format(DitaTextHtmlFormat,
                    $"La sottorete dietro un anello deve essere autonoma."), nameof(UngueltigeTeilstreckeHinterRing));
        }

        /// <summary>
        /// The handle appears in single quotes only in the short text. The detail gives the remedy
        /// of deleting and redrawing the displayed object.
        /// </summary>
        public static DitaText UngueltigeXDaten(string handle)
        {
            return new DitaText(
                $"L'oggetto con l'handle: '{handle}' contiene dati oggetto estesi non validi (XData).",
                string.Format(DitaTextHtmlFormat,
            $"L'oggetto visualizzato deve essere cancellato e ridisegnato."), nameof(UngueltigeXDaten));
        }

        /// <summary>
        /// The component name and the consumer temperature share one pair of parentheses, and the
        /// generator temperature has its own. All three parameters are strings, so swapping the two
        /// temperatures still compiles but puts each value on the wrong side of the message.
        /// </summary>
        public static DitaText UngültigeVorlauftemperatur(string bauteil, string VerbraucherVorlaufTemperatur, string ThermischerErzeugerVorlaufTemperatur)
        {
            return new DitaText(
                $"La temperatura di mandata dell'utenza di calore ({bauteil}, {VerbraucherVorlaufTemperatur}) non corrisponde alla temperatura di mandata del generatore di calore ({ThermischerErzeugerVorlaufTemperatur}).",
                string.Format(DitaTextHtmlFormat,
            $"Regolare la temperatura di mandata dell'utenza di calore."), nameof(UngültigeVorlauftemperatur));
        }
    }
}
