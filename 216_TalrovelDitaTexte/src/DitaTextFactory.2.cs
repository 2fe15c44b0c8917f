/*
 * Produces Portuguese messages about validation and dimensioning problems in drainage pipe
 * networks. Each one is returned as a new DitaText built from a short plain message, an HTML page
 * and the creating method's name. Every method fills the shared HtmlVorlage through string.Format,
 * so that constant template is the only state the methods share, and no call depends on another or
 * on call order. In most methods the paragraph text first passes through an inner string.Format,
 * which makes that text a composite format string: placeholders such as {0} are filled from the
 * arguments, and literal braces would have to be doubled.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Composite format template for the HTML part, whose single placeholder {0} receives the
        /// paragraph text. The CSS rule writes its braces as {{ and }} so that string.Format emits
        /// literal braces; a single brace there would make every call throw FormatException. The
        /// paragraph text arrives as an argument, so braces inside it are not parsed again at this
        /// level.
        /// </summary>
        private const string HtmlVorlage = "\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>";

        /// <summary>
        /// The first text interpolates all three values; for example "100", "12 l/s" and "9 l/s"
        /// give "... DN 100 ... descarga de 12 l/s. É possível um máximo de 9 l/s ...".
        /// </summary>
        public static DitaText AW_DimensionierungKeinRohrGrossGenug(string rohrNennweite, string abflussQtot, string rohrAbflussQmax)
        {
            // The inner format string has no placeholders, so string.Format ignores the three
            // arguments after it and the HTML paragraph shows only the advice, without the values.
            return new DitaText($"O maior tubo disponível em DN {rohrNennweite} não é suficientemente grande para lidar com a descarga de {abflussQtot}. É possível um máximo de {rohrAbflussQmax} com este tubo e o gradiente definido.",
                string.Format(HtmlVorlage,
                string.Format(
                $"Verifique se a sequência de condutas da secção contém condutas suficientemente grandes. O problema também pode ser causado por diâmetros nominais fixos.", rohrNennweite, abflussQtot, rohrAbflussQmax)),
                nameof(AW_DimensionierungKeinRohrGrossGenug));
        }

        /// <summary>
        /// The inner string.Format call has no arguments but still parses its text as a format
        /// string, so the text passes through unchanged only while it contains no braces.
        /// </summary>
        public static DitaText AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken()
        {
            return new DitaText("Só pode ser utilizada exatamente 1 ventilação principal ou exatamente 1 tubo de queda.",
                string.Format(HtmlVorlage,
                string.Format(
                    "Por favor, verifique as secções em questão.")),
                    nameof(AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken));
        }

        /// <summary>
        /// Same shape as the previous method. nameof supplies the method's own name as the third
        /// constructor argument, so renaming the method keeps that identifier in step.
        /// </summary>
        public static DitaText AW_DirekteNebenLueftungOhneHauptLueftung()
        {
            return new DitaText("Um sistema de ventilação secundária direta tem de terminar num sistema de ventilação principal.",
                string.Format(HtmlVorlage,
                string.Format(
                    "Por favor, verifique as secções afectadas.")),
                    nameof(AW_DirekteNebenLueftungOhneHauptLueftung));
        }

        /// <summary>
        /// The plain message and the HTML paragraph carry the same sentence.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungDimensionierungAbgebrochen()
        {
            return new DitaText("A otimização da largura nominal foi cancelada. A melhor distribuição da largura nominal até esse momento foi adoptada como resultado.",
                string.Format(HtmlVorlage,
                string.Format(
                    "A otimização da largura nominal foi cancelada. A melhor distribuição da largura nominal até esse momento foi adoptada como resultado.")),
                    nameof(AW_DruckEntwaesserungDimensionierungAbgebrochen));
        }

        /// <summary>
        /// The HTML paragraph repeats the plain text word for word.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungFallleitungFehlt()
        {
            return new DitaText("Sistema de drenagem pressurizado incompleto. Falta um tubo de descarga no percurso do fluxo.",
                string.Format(HtmlVorlage,
                string.Format(
                    "Sistema de drenagem pressurizado incompleto. Falta um tubo de descarga no percurso do fluxo.")),
                    nameof(AW_DruckEntwaesserungFallleitungFehlt));
        }

        /// <summary>
        /// The three pressure values appear only in the first text. The HTML paragraph is one
        /// string joined from three constant segments, each starting with spaces, and it has no
        /// placeholder, so the inner Format ignores its three arguments.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungInternUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
        {
            return new DitaText($"Demasiada pressão disponível: a pressão geodésica de {verfügbarerDruck} no percurso do caudal é {fließDruck} superior à perda de pressão no caudal volúmico pretendido. Máximo interno: {maxDruckÜberschreitung}.",
                string.Format(HtmlVorlage,
                string.Format(
                $"       Não foi encontrada uma distribuição do diâmetro nominal de modo a que a pressão disponível no percurso do fluxo seja suficientemente reduzida pela perda de pressão resultante no caudal definido." +
                $"       Verificar a série de tubos definida e as opções de cálculo." +
                $"     ", verfügbarerDruck, fließDruck, maxDruckÜberschreitung)),
                nameof(AW_DruckEntwaesserungMaxAbweichungInternUeberschritten));
        }

        /// <summary>
        /// Unlike the internal-maximum variant above, the second HTML segment has no $ prefix, so
        /// its {2} reaches string.Format as a placeholder and takes the third argument,
        /// maxDruckÜberschreitung. With "50" it reads "no máximo, 50 hPa superior". Indices are
        /// zero-based, so {0} and {1} would take verfügbarerDruck and fließDruck. With a $ prefix
        /// on that segment, the constant 2 would be interpolated and print a literal "2".
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
        {
            return new DitaText($"Demasiada pressão disponível: a pressão geodésica de {verfügbarerDruck} no percurso do caudal é {fließDruck} superior à perda de pressão no caudal volúmico pretendido. Máximo: {maxDruckÜberschreitung}.",
                string.Format(HtmlVorlage,
                string.Format(
                $"       Não foi encontrada qualquer distribuição de diâmetros nominais, pelo que a pressão disponível na via de escoamento é suficientemente reduzida pela perda de pressão resultante ao caudal fixado." +
                "       A pressão disponível pode ser, no máximo, {2} hPa superior à perda de pressão do percurso do fluxo." +
                $"       Verificar a série de tubos definida e as opções de cálculo." +
                $"     ", verfügbarerDruck, fließDruck, maxDruckÜberschreitung)),
                nameof(AW_DruckEntwaesserungMaxAbweichungUeberschritten));
        }

        /// <summary>
        /// The interpolated string goes straight in as the {0} argument of HtmlVorlage, with no
        /// inner Format. All four values are substituted before formatting, so braces in them are
        /// never parsed. Only the HTML text includes the two height values. It starts with a space
        /// and two tabs, which HTML rendering collapses as whitespace.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxUnterdruckUeberschritten(string maxunterdruck, string vorhandenerDruck, string maximalZulässigeFallleitungshöhe, string aktuelleHöhe)
        {
            return new DitaText($"A pressão negativa máxima permitida de {maxunterdruck} foi ultrapassada. A pressão interna atual é: {vorhandenerDruck}.", string.Format(HtmlVorlage,
                $" " +
                $"\t\tA pressão negativa máxima permitida de {maxunterdruck} foi excedida. A pressão interna atual é: {vorhandenerDruck}. O comprimento do tubo de descida até ao ponto de expansão não pode exceder {maximalZulässigeFallleitungshöhe}. O comprimento atual do tubo de descida é {aktuelleHöhe}."
            ), nameof(AW_DruckEntwaesserungMaxUnterdruckUeberschritten));
        }

        /// <summary>
        /// Two values fill the first text; for example "200 hPa" and "30 hPa" give "... pressão
        /// disponível de 200 hPa em 30 hPa". The joined HTML segments have no placeholder, so
        /// neither value reaches the HTML.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMinAbweichungUnterschritten(string verfügbarerDruck, string fehlenderDruck)
        {
            return new DitaText($"Pressão disponível insuficiente: a perda de pressão no percurso do fluxo excede a pressão disponível de {verfügbarerDruck} em {fehlenderDruck}.",
                string.Format(HtmlVorlage,
                string.Format(
                $"       Não foi encontrada nenhuma distribuição de tamanho nominal para a qual a perda de pressão no percurso do fluxo fosse suficientemente baixa." +
                $"       Verifique a série de tubos definida e as opções de cálculo." +
                $"     ", verfügbarerDruck, fehlenderDruck)),
                nameof(AW_DruckEntwaesserungMinAbweichungUnterschritten));
        }

        /// <summary>
        /// The speed and flow values appear only in the first text, because the inner format string
        /// has no placeholder for the two arguments passed to it.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMinFliessgUnterschritten(string mindestFliessGeschw, string sollVolumenstrom)
        {
            return new DitaText($"A velocidade mínima do caudal {mindestFliessGeschw} não é cumprida por nenhuma das condutas disponíveis para o caudal volúmico pretendido {sollVolumenstrom}.",
                string.Format(HtmlVorlage,
                string.Format(
                $"Verifique as velocidades de fluxo definidas nas opções e selecione a série de tubos adequada, se necessário.", mindestFliessGeschw, sollVolumenstrom)),
                nameof(AW_DruckEntwaesserungMinFliessgUnterschritten));
        }

        /// <summary>
        /// No values are passed; both texts are fixed.
        /// </summary>
        public static DitaText AW_DruckentwaesserungsFliesswegOhneDachablauf()
        {
            return new DitaText("Um caminho de fluxo de drenagem pressurizado deve sempre começar com um dreno de telhado.",
                string.Format(HtmlVorlage,
                string.Format(
                    "Por favor, verifique a secção associada.")),
                    nameof(AW_DruckentwaesserungsFliesswegOhneDachablauf));
        }

        /// <summary>
        /// The plain text is a short title with no full stop, while the HTML paragraph states the
        /// rule in full.
        /// </summary>
        public static DitaText AW_DruckleitungOhneHebeanlage()
        {
            return new DitaText("Tubo de pressão sem unidade de elevação",
                string.Format(HtmlVorlage,
                string.Format(
                    "Uma tubagem de pressão deve começar com uma unidade de elevação de esgotos.")),
                    nameof(AW_DruckleitungOhneHebeanlage));
        }

        /// <summary>
        /// The plain text and the HTML paragraph are identical fixed sentences.
        /// </summary>
        public static DitaText AW_DruckrohrLeitungOhneEingehendeTS()
        {
            return new DitaText("Tubagem pressurizada inválida: não existe uma subsecção de entrada de águas residuais.",
                string.Format(HtmlVorlage,
                string.Format(
                    "Tubagem pressurizada inválida: não existe uma subsecção de entrada de águas residuais.")),
                    nameof(AW_DruckrohrLeitungOhneEingehendeTS));
        }

        /// <summary>
        /// teilstreckenTyp is quoted in the first text; for example "Horizontal" gives "Tipo de
        /// secção inválido 'Horizontal' em vez de tubo de descarga." The HTML advice has no
        /// placeholder, so it does not show the type.
        /// </summary>
        public static DitaText AW_DR_EndetNichtMitFallleitung(string teilstreckenTyp)
        {
            return new DitaText($"Tipo de secção inválido '{teilstreckenTyp}' em vez de tubo de descarga.",
                string.Format(HtmlVorlage,
                string.Format(
                $"Um percurso de fluxo de drenagem pressurizado deve terminar num tubo de descarga.", teilstreckenTyp)),
                nameof(AW_DR_EndetNichtMitFallleitung));
        }

        /// <summary>
        /// Square brackets in the plain message need no escaping, since only curly braces are
        /// special to string.Format, and this text is not formatted at all.
        /// </summary>
        public static DitaText AW_DR_FallNennweitenVergroesserung()
        {
            return new DitaText("Aumento do diâmetro nominal dos tubos de queda [DIN 1986-100 | Para. 14.3.2]",
                string.Format(HtmlVorlage,
                string.Format(
                    "Deve ser evitado um aumento de diâmetro ao longo do tubo de queda, uma vez que normalmente conduz a uma interrupção do fluxo pressurizado.")),
                    nameof(AW_DR_FallNennweitenVergroesserung));
        }

        /// <summary>
        /// No arguments; both texts are fixed.
        /// </summary>
        public static DitaText AW_DuekerNichtWaagerecht()
        {
            return new DitaText("As bolsas de transporte só podem ser planeadas horizontalmente.",
                string.Format(HtmlVorlage,
                string.Format(
                    "Para evitar o retorno do condensado, as bolsas de transporte devem ser instaladas na horizontal.")),
                    nameof(AW_DuekerNichtWaagerecht));
        }

        public static DitaText AW_eineHebeanlageimFließweg()
        {
            return new DitaText("Não é permitido planear várias estações elevatórias num percurso de fluxo.",
                string.Format(HtmlVorlage,
                string.Format(
                    "Por favor, verifique o desenho da rede de tubagens.")),
                    nameof(AW_eineHebeanlageimFließweg));
        }

        /// <summary>
        /// Both heights are quoted only in the first text; for example "2.5" and "3.0" give "A
        /// altura de entrada '2.5' deve ser maior ou igual à altura de saída '3.0'." The method
        /// only builds text and does not compare the values.
        /// </summary>
        public static DitaText AW_EingangsHöheGrößerGleichAusgangsHöhe(string eingangshöhe, string ausgangshöhe)
        {
            return new DitaText($"A altura de entrada '{eingangshöhe}' deve ser maior ou igual à altura de saída '{ausgangshöhe}'.",
                string.Format(HtmlVorlage,
                string.Format(
                $"Verificar os valores da altura de entrada e de saída.", eingangshöhe, ausgangshöhe)),
                nameof(AW_EingangsHöheGrößerGleichAusgangsHöhe));
        }

        /// <summary>
        /// The area name is quoted in the first text; the HTML advice has no placeholder for it.
        /// </summary>
        public static DitaText AW_Entwaesserungsflaechen_Abflusswirksam(string entwässerungsflächenName)
        {
            return new DitaText($"A área de drenagem '{entwässerungsflächenName}' não está drenada.",
                string.Format(HtmlVorlage,
                string.Format(
                $"Todas as áreas de drenagem devem ser drenadas.", entwässerungsflächenName)),
                nameof(AW_Entwaesserungsflaechen_Abflusswirksam));
        }

        /// <summary>
        /// The inner format string is not interpolated and keeps {0}, so the HTML repeats the first
        /// text with ns filled in. For example, ns "4" gives "... NS 4 l/s." in both texts.
        /// </summary>
        public static DitaText AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden(string ns)
        {
            return new DitaText($"Não foi possível determinar um separador de gorduras adequado para o tamanho nominal NS {ns} l/s.",
                string.Format(HtmlVorlage,
                string.Format(
                "Não foi possível determinar um separador de gorduras adequado para o tamanho nominal NS {0} l/s.", ns)),
                    nameof(AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden));
        }

        public static DitaText AW_FaekalienHebeanlage()
        {
            return new DitaText("O produto selecionado não é adequado para esgotos com matéria fecal.",
                string.Format(HtmlVorlage,
                string.Format(
                    "Por favor, selecione outro produto com as propriedades adequadas.")),
                    nameof(AW_FaekalienHebeanlage));
        }

        /// <summary>
        /// anzahlBauteile is inserted only into the first text. The escaped quotes around the
        /// property name are plain characters, not format syntax.
        /// </summary>
        public static DitaText AW_FehlendeDeckelhoehe(string anzahlBauteile)
        {
            return new DitaText($"A introdução da \"altura de cobertura\" é necessária para o(s) componente(s) {anzahlBauteile} para validação da altura.",
                string.Format(HtmlVorlage,
                string.Format(
                $"Por favor, adicione a \"altura da cobertura\" nas propriedades do componente.", anzahlBauteile)),
                nameof(AW_FehlendeDeckelhoehe));
        }

        /// <summary>
        /// The escaped quotes in the HTML advice pass through string.Format unchanged.
        /// </summary>
        public static DitaText AW_FehlenderBackFlip()
        {
            return new DitaText("Não existe BackFlip no início da tubagem de descida após o atraso da tubagem de descida. [Geberit]",
                string.Format(HtmlVorlage,
                string.Format(
                    "Para garantir o aumento da capacidade de drenagem, é necessário o componente \"BackFlip\" no início do tubo de queda.")),
                    nameof(AW_FehlenderBackFlip));
        }

        public static DitaText AW_FehlenderBottomTurn()
        {
            return new DitaText("Não existe BottomTurn no final do tubo de descarga. [Geberit]",
                string.Format(HtmlVorlage,
                string.Format(
                    "Para garantir o aumento da capacidade de drenagem, é necessário o componente BottomTurn na extremidade do tubo de queda.")),
                    nameof(AW_FehlenderBottomTurn));
        }

        /// <summary>
        /// A fixed message with no arguments to format.
        /// </summary>
        public static DitaText AW_FehlendeRohrSohle()
        {
            return new DitaText("A introdução de \"Pipe invert\" é necessária para o cálculo da elevação.",
                string.Format(HtmlVorlage,
                string.Format(
                    "Se for necessário um cálculo de altura, adicione a \"Base do tubo\" nas propriedades do componente.")),
                    nameof(AW_FehlendeRohrSohle));
        }

        /// <summary>
        /// The HTML repeats the plain message in slightly different wording.
        /// </summary>
        public static DitaText AW_FehlendesVakuumVentil()
        {
            return new DitaText("Não existe uma válvula de vácuo no percurso do fluxo. [ACO]",
                string.Format(HtmlVorlage,
                string.Format(
                    "Não existe uma válvula de vácuo no trajeto do fluxo.")),
                    nameof(AW_FehlendesVakuumVentil));
        }

        /// <summary>
        /// maxDuekerAbstand appears in both texts: interpolated bare in the first, and through {0}
        /// in the HTML, where "m" follows directly. With "10" the HTML reads "a cada 10m" and the
        /// first text reads "a cada 10 nos colectores".
        /// </summary>
        public static DitaText AW_FehlendeTransportTasche(string maxDuekerAbstand)
        {
            return new DitaText($"Os sacos de transporte devem ser fornecidos pelo menos a cada {maxDuekerAbstand} nos colectores. [ACO]",
                string.Format(HtmlVorlage,
                string.Format(
                "Para evitar que o condensado escorra para trás, devem ser previstas bolsas de transporte a cada {0}m.", maxDuekerAbstand)),
                nameof(AW_FehlendeTransportTasche));
        }

        public static DitaText AW_FettabscheiderNenngroesseNsFehlt()
        {
            return new DitaText("O tamanho nominal NS é necessário para projetar o separador de gorduras.",
                string.Format(HtmlVorlage,
                string.Format(
                    "Introduza o tamanho nominal NS nas propriedades do componente.")),
                    nameof(AW_FettabscheiderNenngroesseNsFehlt));
        }

        /// <summary>
        /// freifläche appears in both texts, in single quotes each time: interpolated in the first
        /// and filled into {0} in the HTML.
        /// </summary>
        public static DitaText AW_FreiflächenMitAbflusswirksamerLeistungValidierung(string freifläche)
        {
            return new DitaText($"O espaço aberto '{freifläche}' com capacidade de drenagem não tem um dreno.",
                string.Format(HtmlVorlage,
                string.Format(
                "Adicionar um dreno ao espaço aberto '{0}'.", freifläche)),
                nameof(AW_FreiflächenMitAbflusswirksamerLeistungValidierung));
        }

        /// <summary>
        /// The HTML advice is a single long sentence with no placeholders, and no arguments are
        /// passed to its Format call.
        /// </summary>
        public static DitaText AW_Gefaelle0UndNichtSuperTube()
        {
            return new DitaText("É necessário um gradiente superior a 0° para o dimensionamento da secção.",
                string.Format(HtmlVorlage,
                string.Format(
                    "Por favor, verifique se os limites do sistema Geberit Silent-Pro SuperTube foram ultrapassados, por exemplo, se existem mudanças de direção horizontais não autorizadas, se o comprimento do atraso do tubo de descarga foi respeitado ou se o caudal máximo de acordo com os regulamentos da Geberit foi ultrapassado.")),
                    nameof(AW_Gefaelle0UndNichtSuperTube));
        }
    }
}
