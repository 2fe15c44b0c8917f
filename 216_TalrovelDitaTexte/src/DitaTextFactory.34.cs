/*
 * Builds Portuguese-language DitaText messages for pipe-network, pressure and dimensioning
 * problems, with one static factory method per message. Each method inserts its string arguments
 * into a message. It then passes either that message or a separate guidance text as the single
 * argument to string.Format with the class's DitaTemplate. Finally it constructs a DitaText from
 * the plain message, the template result and a literal key equal to the method's own name. The
 * methods keep no state beyond reading DitaTemplate, so they can be called in any order. Arguments
 * arrive as ready-made strings, so units, decimals and number formatting are the caller's job.
 */
using Talrovel.Messages.Contracts;
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        public static DitaText DaemmschichtdickeUebersteigt10FachenRohrdurchmesser(string Daemmschichtdicke, string Aussendurchmesser)
        {
            // Both values are inserted verbatim; a null argument becomes an empty string under
            // string.Format, so the sentence still builds but reads with a gap.
            var content = string.Format("A espessura da camada de isolamento de {0} excede 10 vezes o diâmetro exterior do tubo de {1}.", Daemmschichtdicke, Aussendurchmesser);
            // The key literal is the third constructor argument and is not tied to the method name
            // by the compiler, so renaming the method leaves the key unchanged and editing the
            // literal changes the key every consumer of DitaText sees.
            return new DitaText(content, string.Format(DitaTemplate, content), "DaemmschichtdickeUebersteigt10FachenRohrdurchmesser");
        }

        public static DitaText DasBauteilHatDiesenAnschlussNicht(string Bauteil, string Anschlussname)
        {
            // Example: Bauteil "P1" and Anschlussname "A" give "O componente P1 não tem A
            // ligação."; the message is also the template argument, so both DitaText strings carry
            // the same wording.
            var content = string.Format("O componente {0} não tem {1} ligação.", Bauteil, Anschlussname);
            return new DitaText(content, string.Format(DitaTemplate, content), "DasBauteilHatDiesenAnschlussNicht");
        }

        public static DitaText DasBauteilKannNichtAnDenKnotenAngeschlossenWerden(string Bauteil, string Anzahl_Anschlüsse, string Anzahl_Knoten)
        {
            // Only the raw values are inserted, so counts need their own wording from the caller,
            // e.g. "V1", "3 ligações", "2" give "O componente 'V1' com 3 ligações não pode ser
            // ligado a nós 2."
            var content = string.Format("O componente '{0}' com {1} não pode ser ligado a nós {2}.", Bauteil, Anzahl_Anschlüsse, Anzahl_Knoten);
            return new DitaText(content, string.Format(DitaTemplate, content), "DasBauteilKannNichtAnDenKnotenAngeschlossenWerden");
        }

        public static DitaText DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden(string Bauteil, string Knoten)
        {
            // The component and node names are inserted as given, without the quotes used by the
            // neighbouring messages.
            var content = string.Format("O componente {0} não pode ser ligado ao nó {1} com várias ligações ao mesmo tempo.", Bauteil, Knoten);
            return new DitaText(content, string.Format(DitaTemplate, content), "DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden");
        }

        public static DitaText DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter()
        {
            // Parameterless messages are fixed literals, so every call returns identical text,
            // template result and key.
            var content = "O gradiente de pressão não pode ser calculado: o percurso do fluxo tem um comprimento de 0 metros.";
            return new DitaText(content, string.Format(DitaTemplate, content), "DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter");
        }

        public static DitaText DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            // The recommended action sits in the same sentence string, so there is no separate
            // guidance content here.
            var content = "Não foi possível calcular a pressão de saída do regulador de pressão. Por favor, verifique a rede ligada ou elimine o componente.";
            return new DitaText(content, string.Format(DitaTemplate, content), "DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden");
        }

        public static DitaText DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            var content = "Não foi possível calcular a pressão de entrada do regulador de pressão. Por favor, verifique o percurso do fluxo de entrada ou elimine o componente.";
            return new DitaText(content, string.Format(DitaTemplate, content), "DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden");
        }

        public static DitaText DerFliesswegKannKeinerDruckstufeZugeordnetWerden()
        {
            var content = "O percurso do fluxo não pode ser atribuído a um nível de pressão.";
            return new DitaText(content, string.Format(DitaTemplate, content), "DerFliesswegKannKeinerDruckstufeZugeordnetWerden");
        }

        public static DitaText DerKnotenExistiertNichtImNetzwerk(string Knoten)
        {
            // Knoten is wrapped in single quotes in the output, e.g. "K7" gives "O nó 'K7' não
            // existe na rede."
            var content = string.Format("O nó '{0}' não existe na rede.", Knoten);
            return new DitaText(content, string.Format(DitaTemplate, content), "DerKnotenExistiertNichtImNetzwerk");
        }

        public static DitaText DerMindestversorgungsDruckDesFliesswegsReichtNichtAus(string Mindestversorgungsdruck, string benoetigter_Versorgungsdruck)
        {
            // Example: "1,5 bar" and "2,0 bar" give "...fluxo de 1,5 bar não é suficiente. Pelo
            // menos 2,0 bar (mais a perda de pressão da tubagem)."
            var content = string.Format("A pressão de alimentação mínima do percurso do fluxo de {0} não é suficiente. Pelo menos {1} (mais a perda de pressão da tubagem).", Mindestversorgungsdruck, benoetigter_Versorgungsdruck);
            return new DitaText(content, string.Format(DitaTemplate, content), "DerMindestversorgungsDruckDesFliesswegsReichtNichtAus");
        }

        public static DitaText DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben(string Nennweite)
        {
            // The text states that a zeta value of 0 is used, but this method only builds the
            // message and changes no calculation value.
            var content = string.Format("O valor zeta para o ângulo em DN {0} não está especificado no conjunto de dados VDI. O cálculo é continuado com um valor zeta de 0.", Nennweite);
            return new DitaText(content, string.Format(DitaTemplate, content), "DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben");
        }

        public static DitaText DerZirkulationskreisKonnteNichtAbgeglichenWerden()
        {
            var content = "O circuito de circulação não pode ser sincronizado.";
            return new DitaText(content, string.Format(DitaTemplate, content), "DerZirkulationskreisKonnteNichtAbgeglichenWerden");
        }

        public static DitaText DieDatenDerRohrfolgeWurdenNichtGefunden(string Rohrfolge, string Ursache)
        {
            // Ursache is appended inside the closing parentheses, so an empty cause leaves
            // "(Causa: )" at the end.
            var content = string.Format("Os dados da sequência de tubos '{0}' da secção não foram encontrados. Por favor, verifique as opções. (Causa: {1})", Rohrfolge, Ursache);
            return new DitaText(content, string.Format(DitaTemplate, content), "DieDatenDerRohrfolgeWurdenNichtGefunden");
        }

        public static DitaText DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre(string Rohrfolge)
        {
            var content = string.Format("A sequência de tubagens '{0}' da secção não contém quaisquer tubagens.", Rohrfolge);
            return new DitaText(content, string.Format(DitaTemplate, content), "DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre");
        }

        public static DitaText DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa()
        {
            // The 0 hPa value is part of the literal text, not a parameter, so the message never
            // shows another value.
            var content = "A diferença de pressão disponível do percurso do fluxo tem o valor inválido 0 hPa. Tenha em atenção que a regra de cálculo associada não deve ser desactivada.";
            return new DitaText(content, string.Format(DitaTemplate, content), "DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa");
        }

        public static DitaText DifferenzMagVordruckZuEndDruckZuKlein(string vorDruck, string differenzAnsprechEndDruck, string endDruck)
        {
            // The short statement goes into text, while the checklist below becomes the template
            // content, so the two DitaText strings differ here.
            var text = string.Format("A pressão inicial ({0}) calculada para o vaso de expansão com membrana deve ser, pelo menos, {1} inferior à pressão final ({2}).", vorDruck, differenzAnsprechEndDruck, endDruck);
            // The list markup and CRLF line breaks travel inside the argument to DitaTemplate, so
            // they appear inside the template result instead of being parsed as format items.
            var content = string.Format("Verificar      <ul>\r\n  <li>o produto da válvula de segurança associada e a sua pressão de regulação</li>\r\n  <li>a conceção da rede para reduzir a pressão estática</li>\r\n  <li>a pressão de evaporação do vaso de expansão com membrana, que resulta do valor definido no gerador de calor para o limitador de temperatura de segurança (STL)</li>\r\n</ul>", vorDruck, differenzAnsprechEndDruck, endDruck);
            // Passing text first and the wrapped content second keeps the plain one-line message
            // apart from the formatted checklist.
            return new DitaText(text, string.Format(DitaTemplate, content), "DifferenzMagVordruckZuEndDruckZuKlein");
        }

        public static DitaText DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich()
        {
            var content = "Não é possível dimensionar o redutor de pressão com a sequência de produtos selecionada.";
            return new DitaText(content, string.Format(DitaTemplate, content), "DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich");
        }

        public static DitaText DimensionierungsAbbruch(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            // Values are glued to the surrounding words without added spaces, e.g. "3", " 12",
            // "FW1", " Detalhe" give "...calcular a 3. Secção 12 do percurso do fluxo FW1 a ser
            // dimensionada. Detalhe", so callers must supply leading spaces.
            var text = string.Format("Cancelamento do cálculo ao tentar calcular a {0}. Secção{1} do percurso do fluxo {2} a ser dimensionada.{3}", teilstreckenCounter, teilstreckenDetails, fliessweg, details);
            // The leading and trailing runs of spaces are part of the literal and pass unchanged
            // into the template.
            var content = string.Format("       Por favor, verifique:       <ul>\r\n  <li>as secções para os diâmetros nominais especificados</li>\r\n  <li>a pressão mínima de alimentação pmin(V)</li>\r\n  <li>o comprimento do percurso do fluxo (se necessário, ajustar os comprimentos das secções à realidade)</li>\r\n  <li>a geometria da rede de tubagens (é preferível a alimentação central na estrutura da rede de tubagens)</li>\r\n  <li>o requisito de pressão mínima do caudal nos pontos de tomada de água hidraulicamente desfavoráveis</li>\r\n  <li>as definições das perdas de carga máximas dos aparelhos nas opções de projeto</li>\r\n  <li>se é necessário um sistema de aumento de pressão (DEA)</li>\r\n</ul>       Se não conseguir resolver o problema sozinho, contacte a assistência técnica.     ", teilstreckenCounter, teilstreckenDetails, fliessweg, details);
            return new DitaText(text, string.Format(DitaTemplate, content), "DimensionierungsAbbruch");
        }

        public static DitaText DimensionierungsAbbruchMitException(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            // Unlike DimensionierungsAbbruch, the same formatted sentence serves as both text and
            // template content, and there is no checklist.
            var content = string.Format("Cancelamento do cálculo ao tentar calcular a {0}. secção {1} do percurso do fluxo {2}.{3}", teilstreckenCounter, teilstreckenDetails, fliessweg, details);
            return new DitaText(content, string.Format(DitaTemplate, content), "DimensionierungsAbbruchMitException");
        }

        public static DitaText DoppelWandscheibeFalschAngeschlossen(string Bauteil)
        {
            // The component name appears only in text, quoted with single quotes; the guidance
            // sentence is fixed.
            var text = string.Format("A informação de ligação armazenada do componente '{0}' não se destina a uma ligação através de um disco de parede dupla / separador térmico.", Bauteil);
            var content = string.Format("Retirar os discos de parede dupla / separadores térmicos e efetuar a ligação através de uma peça em T.", Bauteil);
            return new DitaText(text, string.Format(DitaTemplate, content), "DoppelWandscheibeFalschAngeschlossen");
        }

        public static DitaText DoppelWandscheibenFalschAngeschlossen()
        {
            var text = "As informações de ligação armazenadas para os componentes não se destinam a uma ligação com discos de parede dupla / separadores térmicos.";
            // The plural variant takes no component name and uses fixed text and guidance.
            var content = "Por favor, remova os discos de parede dupla/separadores térmicos e ligue usando uma peça em T.";
            return new DitaText(text, string.Format(DitaTemplate, content), "DoppelWandscheibenFalschAngeschlossen");
        }

        public static DitaText DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck)
        {
            // {0} receives the computed inlet pressure and {1} the computed minimum supply
            // pressure, shown as the outlet pressure.
            var text = string.Format("A pressão de entrada do sistema de aumento de pressão ({0}) é superior à pressão de saída ({1}).", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck);
            var content = string.Format("Verificar os dados técnicos e a necessidade do sistema de aumento de pressão.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck);
            return new DitaText(text, string.Format(DitaTemplate, content), "DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck");
        }

        public static DitaText DruckgefaelleKannNichtBerechnetWerden()
        {
            // Its wording nearly matches
            // DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter, but its key
            // differs, so the two messages stay distinguishable.
            var content = "O gradiente de pressão não pode ser calculado porque o percurso do fluxo tem um comprimento de 0 metros.";
            return new DitaText(content, string.Format(DitaTemplate, content), "DruckgefaelleKannNichtBerechnetWerden");
        }

        public static DitaText DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck, string maximalerAusgangsdruck)
        {
            // Example: "2,0 bar", "3,5 bar", "3,0 bar" give "...redutor de pressão (2,0 bar) é
            // inferior à pressão de saída (3,5 bar). Pressão de saída máxima possível: 3,0 bar."
            var text = string.Format("Sistema de reforço de pressão necessário: a pressão de entrada do redutor de pressão ({0}) é inferior à pressão de saída ({1}). Pressão de saída máxima possível: {2}.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck);
            // The guidance repeats the inlet and outlet pressures but not the maximum outlet
            // pressure, which appears only in text.
            var content = string.Format("Pode ser necessário um sistema de reforço de pressão em vez de um redutor de pressão, uma vez que a pressão de entrada ({0}) é inferior à pressão de saída ({1}).     Verificar os dados técnicos e a necessidade do redutor de pressão.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck);
            return new DitaText(text, string.Format(DitaTemplate, content), "DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck");
        }

        public static DitaText DruckmindererKonnteNichtDimensioniertWerden()
        {
            var content = "Os redutores de pressão não puderam ser dimensionados.";
            return new DitaText(content, string.Format(DitaTemplate, content), "DruckmindererKonnteNichtDimensioniertWerden");
        }

        public static DitaText DruckverlustDurchTeilstreckenbauteile(string MaxZulDruckverlust, string Druckverlust)
        {
            // MaxZulDruckverlust fills the first parentheses and Druckverlust the second, so
            // callers must pass the limit before the section value.
            var text = string.Format("O valor de controlo para perdas de pressão de resistências individuais com valor zeta ({0}) foi excedido na secção ({1}).", MaxZulDruckverlust, Druckverlust);
            var content = string.Format("     Por favor, verifique as dimensões das resistências individuais e os dados especificados.   ", MaxZulDruckverlust, Druckverlust);
            return new DitaText(text, string.Format(DitaTemplate, content), "DruckverlustDurchTeilstreckenbauteile");
        }

        public static DitaText DruckverlustFuerBauteilKannNichtBerechnetWerden(string Bauteil)
        {
            // The escaped quotes put literal double quotes around the component name, e.g.
            // "Ventil" gives "...para o componente \"Ventil\"."
            var content = string.Format("A perda de pressão não pode ser calculada para o componente \"{0}\".", Bauteil);
            return new DitaText(content, string.Format(DitaTemplate, content), "DruckverlustFuerBauteilKannNichtBerechnetWerden");
        }
    }
}
