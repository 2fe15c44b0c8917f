/*
 * Builds ready-made Portuguese validation messages about drainage, ventilation and rainwater
 * pipework, and one about a mixer, each returned as a new DitaText. Every method follows the same
 * three steps. It sets a short title, which often ends in a bracketed norm reference, and a longer
 * explanation text. It then uses string.Format to place that text in a paragraph element between
 * html_Beginn and html_Ende, and passes its own method name as the third argument. Methods with
 * parameters take strings the caller has already formatted and splice them in. No method writes
 * shared state, so calls can come in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports that a connection near the bend at the base of a stack is closer than 1.5 m, for
        /// drop heights from 22 m upward; the title and body are fixed text with no caller input.
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitungGrößer22m()
        {
            // The title is passed to DitaText as is, not through string.Format, so any braces in
            // it would stay literal.
            string title = "A distância mínima de 1,5 m atrás da curva de entrada de um tubo não é respeitada. [DIN 1986-100 | Para. 6.2.2.4]";
            // The variable called laenge holds the explanation text throughout this class, not a
            // length value; it becomes the paragraph content.
            string laenge = "A partir de uma altura de queda de 22 m, as ligações na área de uma curva devem ser encaminhadas com uma distância mínima de 1,5 m atrás da entrada de uma curva para o tubo horizontal.";
            // html_Beginn and html_Ende are concatenated into the format string itself, so any
            // literal brace they contained would be read as a format item and would have to be
            // doubled. The laenge argument is inserted verbatim and is not escaped, and the last
            // argument repeats the method name exactly.
            return new DitaText(title,
            string.Format("\r\n" +
            html_Beginn +
            "        <p class=\"p\">{0}</p>\r\n" +
            html_Ende, laenge),
            "AW_FallleitungsverzugEinleitungGrößer22m");
        }

        /// <summary>
        /// Fixed message for connections on a stack offset of 2 m or less; the body only asks the
        /// user to check the pipe network layout.
        /// </summary>
        public static DitaText AW_FallleitungsverzugKleinerGleich2m()
        {
            string title = "Não são permitidas ligações num atraso de tubo inferior <=2m. [DIN 1986-100 | Para. 6.2.2.3]";
            string laenge = "Por favor, verifique o desenho da rede de tubagens.";
            return new DitaText(title,
                string.Format("\r\n" +
                html_Beginn +
                "        <p class=\"p\">{0}</p>\r\n" +
                html_Ende, laenge),
                "AW_FallleitungsverzugKleinerGleich2m");
        }

        /// <summary>
        /// Informational message, not a violation: it states that the stack offsets are sized under
        /// the manufacturer rule, and the title and body share the same sentence.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungGeberit()
        {
            string title = "As correntes de ar dos tubos de queda são dimensionadas de forma hidraulicamente optimizada de acordo com os regulamentos da Geberit. [Geberit]";
            string laenge = "As correntes de ar dos tubos de queda são dimensionadas de forma hidraulicamente optimizada de acordo com os regulamentos da Geberit.";
            return new DitaText(title,
    string.Format("\r\n" +
    html_Beginn +
    "        <p class=\"p\">{0}</p>\r\n" +
    html_Ende, laenge),
    "AW_FallleitungsverzugsBemessungGeberit");
        }

        /// <summary>
        /// Counterpart of the method above for sizing under the Prandtl-Colebrook method, with a
        /// DIN EN 12056-2 reference appended to the title only.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungStandard()
        {
            string title = "As correntes de ar dos tubos de queda são dimensionadas de forma hidraulicamente optimizada de acordo com Prandtl-Colebrook. [DIN EN 12056-2 | Para. 6.6.1]";
            string laenge = "As correntes de ar dos tubos de queda são dimensionadas de forma hidraulicamente optimizada de acordo com Prandtl-Colebrook.";
            return new DitaText(title,
               string.Format("\r\n" +
               html_Beginn +
               "        <p class=\"p\">{0}</p>\r\n" +
               html_Ende, laenge),
               "AW_FallleitungsverzugsBemessungStandard");
        }

        /// <summary>
        /// Only the title uses mindestNennweite: passing "100" yields "secção transversal mínima de
        /// DN 100". The body is the fixed prompt, because its format string has no placeholder.
        /// </summary>
        public static DitaText AW_MindestLueftungsNennweiteWirdNichtEingehalten(string mindestNennweite)
        {
            string title = string.Format("A secção transversal mínima de DN {0} do tubo de ventilação não é respeitada.", mindestNennweite);
            string laenge = string.Format("Por favor, verifique as entradas que efectuou.", mindestNennweite);
            return new DitaText(title,
            string.Format("\r\n" +
            html_Beginn +
            "        <p class=\"p\">{0}</p>\r\n" +
            html_Ende, laenge),
            "AW_MindestLueftungsNennweiteWirdNichtEingehalten");
        }

        /// <summary>
        /// The three strings are split between title and body by placeholder index. With laengemax
        /// "4 m", gesamtlaenge "5,2 m" and laengemaxbelueftet "6 m", the title reads "superior a 4
        /// m (5,2 m)" and the body reads "aumentado até 6 m".
        /// </summary>
        public static DitaText AW_ObjektbisEndeDN70Unbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            string title = string.Format("Um tubo de ligação não ventilado menor ou igual a DN70 não pode ter um comprimento superior a {0} ({1}). [DIN 1986-100 | Para. 14.1.3.3]", laengemax, gesamtlaenge, laengemaxbelueftet);
            // Only {2} appears here, so string.Format skips the first two arguments and inserts
            // laengemaxbelueftet. The leading space and tab stay part of the paragraph text.
            string laenge = string.Format(" \t  O comprimento pode ser aumentado até {2} através da ventilação do tubo de ligação individual.", laengemax, gesamtlaenge, laengemaxbelueftet);
            return new DitaText(title,
             string.Format("\r\n" +
             html_Beginn +
             "        <p class=\"p\">{0}</p>\r\n" +
             html_Ende, laenge),
             "AW_ObjektbisEndeDN70Unbelueftet");
        }

        /// <summary>
        /// Fixed message stating that fixtures above the backflow level may not drain through a
        /// backflow valve; the title and body differ only in wording.
        /// </summary>
        public static DitaText AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss()
        {
            string title = "Os imóveis situados acima do nível de refluxo não podem ser drenados através de uma válvula de refluxo. [Caldeira]";
            string laenge = "Os objectos situados acima do nível de refluxo não podem ser drenados através de uma válvula de refluxo.";
            return new DitaText(title,
        string.Format("\r\n" +
        html_Beginn +
        "        <p class=\"p\">{0}</p>\r\n" +
        html_Ende, laenge),
        "AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss");
        }

        /// <summary>
        /// The caller formats both values. maxheight fills the limit and versatz the measured
        /// offset in parentheses, for example "Δh de 1 m (1,4 m)".
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheBelueftet(string maxheight, string versatz)
        {
            string title = string.Format("Um tubo de ligação ventilado não pode exceder Δh de {0} ({1}). [DIN 1986-100 | Para. 14.1.3.2]", maxheight, versatz);
            string laenge = string.Format("Verificar o projeto da rede de tubagens. ", maxheight, versatz);
            return new DitaText(title,
             string.Format("\r\n" +
             html_Beginn +
             "        <p class=\"p\">{0}</p>\r\n" +
             html_Ende, laenge),
             "AW_ObjektZuFallleitungHoeheBelueftet");
        }

        /// <summary>
        /// The unventilated counterpart of the method above takes a third value,
        /// maxheightbelueftet. Only the body uses it, as the height reachable with venting.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheUnbeluefet(string maxheight, string versatz, string maxheightbelueftet)
        {
            string title = string.Format("Um tubo de ligação não ventilado não pode exceder Δh de {0} ({1}). [DIN 1986-100 | Para. 14.1.3.3]", maxheight, versatz, maxheightbelueftet);
            // Same split as the length message: {2} is the only placeholder, and the leading and
            // trailing whitespace is kept in the output.
            string laenge = string.Format(" \t  A altura pode ser aumentada até {2} ventilando o tubo de ligação individual.   ", maxheight, versatz, maxheightbelueftet);
            return new DitaText(title,
            string.Format("\r\n" +
            html_Beginn +
            "        <p class=\"p\">{0}</p>\r\n" +
            html_Ende, laenge),
            "AW_ObjektZuFallleitungHoeheUnbeluefet");
        }

        /// <summary>
        /// The 10 m limit is fixed in the title, so only the measured total length is passed in;
        /// for example "5,8 m" gives "superior a 10 m (5,8 m)".
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeBelueftet(string gesamtlaenge)
        {
            string title = string.Format("Um tubo de ligação arejado não pode ter um comprimento superior a 10 m ({0}). [DIN 1986-100 | Para. 14.1.3.2]", gesamtlaenge);
            string laenge = string.Format("Verificar a conceção da rede de tubagens. ", gesamtlaenge);
            return new DitaText(title,
       string.Format("\r\n" +
       html_Beginn +
       "        <p class=\"p\">{0}</p>\r\n" +
       html_Ende, laenge),
       "AW_ObjektZuFallleitungtLaengeBelueftet");
        }

        /// <summary>
        /// Unlike the ventilated variant, the limit arrives as maxlaenge and fills {0}, with the
        /// measured length in {1}.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeUnbelueftet(string maxlaenge, string gesamtlaenge)
        {
            string title = string.Format("Um tubo de ligação sem ventilação não pode ter um comprimento superior a {0} ({1}). [DIN 1986-100 | Para. 14.1.3.3]", maxlaenge, gesamtlaenge);
            string laenge = string.Format("Verificar a conceção da rede de tubagens. ", maxlaenge, gesamtlaenge);
            return new DitaText(title,
   string.Format("\r\n" +
   html_Beginn +
   "        <p class=\"p\">{0}</p>\r\n" +
   html_Ende, laenge),
   "AW_ObjektZuFallleitungtLaengeUnbelueftet");
        }

        /// <summary>
        /// gesamtwinkel shows the summed deflection next to the fixed 270° limit, for example "270°
        /// de deflexão (315°)".
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungUmlenkungUnbelueftet(string gesamtwinkel)
        {
            string title = string.Format("Um tubo de ligação sem ventilação não pode ter mais de 270° de deflexão ({0}). [DIN 1986-100 | Para. 14.1.3.1]", gesamtwinkel);
            // The run of spaces inside the sentence is kept as is and passed into the paragraph.
            string laenge = string.Format("Verificar o projeto da rede de tubagens.      A ventilação do tubo de ligação anula a limitação das deformações máximas. ", gesamtwinkel);
            return new DitaText(title,
    string.Format("\r\n" +
    html_Beginn +
    "        <p class=\"p\">{0}</p>\r\n" +
    html_Ende, laenge),
    "AW_ObjektZuFallleitungUmlenkungUnbelueftet");
        }

        /// <summary>
        /// Fixed message for a sewer connection that lies above the backflow level, with a general
        /// prompt to check the drawing.
        /// </summary>
        public static DitaText AW_RSE_KanalanbindungOberhalb()
        {
            string title = "A ligação de esgoto está localizada acima do nível de refluxo.";
            string laenge = "Por favor, verifique o desenho.";
            return new DitaText(title,
        string.Format("\r\n" +
        html_Beginn +
        "        <p class=\"p\">{0}</p>\r\n" +
        html_Ende, laenge),
        "AW_RSE_KanalanbindungOberhalb");
        }

        /// <summary>
        /// Shares its body text with the method above; only the title differs, covering vent end
        /// points or valves below the backflow level.
        /// </summary>
        public static DitaText AW_RSE_LüftungspunktUnterhalb()
        {
            string title = "Pontos finais de ventilação ou válvulas de ventilação abaixo do nível de refluxo.";
            string laenge = "Por favor, verifique o desenho.";
            return new DitaText(title,
             string.Format("\r\n" +
             html_Beginn +
             "        <p class=\"p\">{0}</p>\r\n" +
             html_Ende, laenge),
             "AW_RSE_LüftungspunktUnterhalb");
        }

        /// <summary>
        /// The body refers to figures 1 and 2 by number only; DitaText receives no figure content
        /// from this method.
        /// </summary>
        public static DitaText AW_RSE_ObjekteunterhalbohneAHA()
        {
            string title = "Os objectos de drenagem abaixo do nível de refluxo devem ser drenados através de um sistema de elevação ou requerem uma válvula de refluxo para proteção contra refluxo. [DIN EN 12056-4 | Para. 4]";
            string laenge = "A proteção contra refluxo é assegurada por elevadores de águas residuais com circuitos de refluxo (ver Figuras 1 e 2). Apenas o modelo com um circuito de refluxo oferece um elevado grau de proteção contra refluxo.";
            return new DitaText(title,
             string.Format("\r\n" +
             html_Beginn +
             "        <p class=\"p\">{0}</p>\r\n" +
             html_Ende, laenge),
             "AW_RSE_ObjekteunterhalbohneAHA");
        }

        /// <summary>
        /// Fixed message requiring a calming section of at least 1 m before and after a backflow
        /// valve.
        /// </summary>
        public static DitaText AW_RückstauVerschlussOhneBeruhigungsstrecke()
        {
            string title = "Antes e depois de uma válvula de refluxo deve ser planeada uma secção de acalmia de pelo menos 1 metro. [Caldeira]";
            string laenge = "Antes e depois de uma válvula de refluxo, deve ser planeada uma secção de acalmia de pelo menos 1 m.";
            return new DitaText(title,
       string.Format("\r\n" +
       html_Beginn +
       "        <p class=\"p\">{0}</p>\r\n" +
       html_Ende, laenge),
       "AW_RückstauVerschlussOhneBeruhigungsstrecke");
        }

        /// <summary>
        /// Fixed message rejecting mixed usage types on a shared connection pipe; this title has no
        /// trailing period before the bracket.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungUnterschiedlicheNutzung()
        {
            string title = "Não é permitido ligar diferentes utilizações a um tubo de ligação coletivo [DIN 1986-100 | Para. 14.1.3.3]";
            string laenge = "Por favor, altere o tipo de utilização ou adapte a estrutura da rede de tubagens em conformidade.";
            return new DitaText(title,
               string.Format("\r\n" +
               html_Beginn +
               "        <p class=\"p\">{0}</p>\r\n" +
               html_Ende, laenge),
               "AW_SammelanschlussleitungUnterschiedlicheNutzung");
        }

        /// <summary>
        /// teilstreckenTyp is placed inside literal double quotes in the title, for example a type
        /// name "X" gives "do tipo \"X\"". The body text is fixed.
        /// </summary>
        public static DitaText AW_SammelGrundLeitungMit90GradWinkel(string teilstreckenTyp)
        {
            string title = string.Format("As mudanças de direção numa secção do tipo \"{0}\" só podem ser efectuadas com curvas ≤ 45°. [DIN 1986-100 | Para. 6.1.6]", teilstreckenTyp);
            string laenge = string.Format("Utilizar apenas cotovelos e peças em T com ângulos de 45°.", teilstreckenTyp);
            return new DitaText(title,
                   string.Format("\r\n" +
                   html_Beginn +
                   "        <p class=\"p\">{0}</p>\r\n" +
                   html_Ende, laenge),
                   "AW_SammelGrundLeitungMit90GradWinkel");
        }

        /// <summary>
        /// Takes the same parameter and gives almost the same text as the method above, but its
        /// title has no norm reference and it passes a different name.
        /// </summary>
        public static DitaText AW_SammelleitungsDruckrohrValidierung(string teilstreckenTyp)
        {

            // The placeholder follows "tipo" with no space and is followed by a single quote, so
            // the value is spliced in directly, as in "tipoX'".
            string title = string.Format("As mudanças de direção numa secção do tipo{0}' só podem ser efectuadas com curvas ≤ 45°.", teilstreckenTyp);
            string laenge = string.Format("Utilize apenas cotovelos e peças em T com ângulos de 45°.", teilstreckenTyp);

            return new DitaText(title,
                  string.Format("\r\n" +
                  html_Beginn +
                  "        <p class=\"p\">{0}</p>\r\n" +
                  html_Ende, laenge),
                  "AW_SammelleitungsDruckrohrValidierung");
        }

        /// <summary>
        /// Reports sections on the wrong layer and tells the user to move them to the LT layer.
        /// </summary>
        public static DitaText AW_SWFTLeitungenOhneAbflussvolumenstrom()
        {
            // The leading brace is literal text, because the title never goes through
            // string.Format.
            string title = "{A(s) secção(ões) deve(m) ser desenhada(s) na camada LT.";
            string laenge = "Existem secções de ventilação num suporte diferente. Altere o suporte da secção para ventilação (LT).";
            return new DitaText(title,
               string.Format("\r\n" +
               html_Beginn +
               "        <p class=\"p\">{0}</p>\r\n" +
               html_Ende, laenge),
               "AW_SWFTLeitungenOhneAbflussvolumenstrom");
        }

        /// <summary>
        /// Explains that the section with bypass ventilation cannot be sized because no connected
        /// stack was found, and asks the user to check the section types.
        /// </summary>
        public static DitaText AW_UmgehungslueftungOhneFallleitung()
        {
            string title = "A secção com ventilação de bypass de entrada não pode ser dimensionada. [DIN 1986-100 | Para. 14.1.6.3]";
            string laenge = "A secção com ventilação de bypass de entrada não pode ser dimensionada porque não foi encontrado nenhum tubo de descida ligado. Por favor, verifique os tipos de secção e faça alterações, se necessário.";
            return new DitaText(title,
              string.Format("\r\n" +
              html_Beginn +
              "        <p class=\"p\">{0}</p>\r\n" +
              html_Ende, laenge),
              "AW_UmgehungslueftungOhneFallleitung");
        }

        /// <summary>
        /// Both media names are quoted in the title in flow order: Medium1 is the type before the
        /// change and Medium2 the type after it.
        /// </summary>
        public static DitaText AW_UnzulässigerMediumsWechselInFließweg(string Medium1, string Medium2)
        {
            // For example, Medium1 "A" and Medium2 "B" give "do meio de \"A\" para \"B\"".
            string title = string.Format("Alteração inadmissível do meio de \"{0}\" para \"{1}\" no percurso do fluxo.", Medium1, Medium2);
            string laenge = string.Format("Verificar os componentes envolvidos.", Medium1, Medium2);
            return new DitaText(title,
               string.Format("\r\n" +
               html_Beginn +
               "        <p class=\"p\">{0}</p>\r\n" +
               html_Ende, laenge),
               "AW_UnzulässigerMediumsWechselInFließweg");
        }

        /// <summary>
        /// Fixed message for a low point (sag) in the pipe system, warning about pipes that run
        /// completely full.
        /// </summary>
        public static DitaText AW_ZeichnungSenkeInLeitungssystem()
        {
            string title = "Foi encontrada uma depressão.";
            string laenge = "Os tubos totalmente cheios devido a pias devem ser evitados.";
            return new DitaText(title,
              string.Format("\r\n" +
              html_Beginn +
              "        <p class=\"p\">{0}</p>\r\n" +
              html_Ende, laenge),
              "AW_ZeichnungSenkeInLeitungssystem");
        }

        /// <summary>
        /// The title cites an angle of 88.5°, although the method name says 90.
        /// </summary>
        public static DitaText FallleitungBenoetigt90GradEinleitung()
        {
            string title = "A descarga para um tubo de descarga deve ser de 88,5°. [DIN 1986-100 | Para. 6.2.2.1]";
            string laenge = "Ajustar o ângulo do tubo de ligação ao tubo de queda em conformidade.";
            return new DitaText(title,
              string.Format("\r\n" +
              html_Beginn +
              "        <p class=\"p\">{0}</p>\r\n" +
              html_Ende, laenge),
              "FallleitungBenoetigt90GradEinleitung");
        }

        /// <summary>
        /// The exception for single-family houses appears only as text; this method takes no input
        /// to decide it.
        /// </summary>
        public static DitaText LueftungsVentilInHauptLueftung()
        {
            string title = "Os sistemas de ventilação principais devem ser ligados através de um ponto final de ventilação e não através de uma válvula de ventilação (exceção: casa unifamiliar). [DIN 1986-100 | Secção 6.5.5]";
            string laenge = "Os sistemas de ventilação principais devem ser ligados através de um ponto final de ventilação e não através de uma válvula de ventilação (exceção: casa unifamiliar).";
            return new DitaText(title,
              string.Format("\r\n" +
              html_Beginn +
              "        <p class=\"p\">{0}</p>\r\n" +
              html_Ende, laenge),
              "LueftungsVentilInHauptLueftung");
        }

        /// <summary>
        /// Fixed message for a collective connection pipe outside the limits for unventilated
        /// pipes; the method name, title and body are all fixed.
        /// </summary>
        public static DitaText NichtNachTab7Din1986Dimensionierbar()
        {
            string title = "O tubo de ligação colectiva excede os limites de aplicação para tubos de ligação colectiva não ventilados. [DIN 1986-100 | Para. 14.1.3.3]";
            // This is the only body here that carries its own markup. The <ul> list is
            // concatenated into laenge and then inserted verbatim inside the <p> element by the
            // format call below, so the list ends up nested in the paragraph.
            string laenge = "Por favor, verifique     <ul>\r\n" +
                                                "  <li>a ventilação do coletor</li>\r\n" +
                                                "  <li>a atribuição do tipo de secção</li>\r\n" +
                                                "</ul>";
            // Same wrapping as the other methods; the \r\n breaks inside laenge survive into the
            // body because arguments are not reparsed by string.Format.
            return new DitaText(title,
                 string.Format("\r\n" +
                 html_Beginn +
                 "        <p class=\"p\">{0}</p>\r\n" +
                 html_Ende, laenge),
                 "NichtNachTab7Din1986Dimensionierbar");
        }

        /// <summary>
        /// Fixed message requiring indoor rainwater pipes to be protected against condensation,
        /// with a prompt to check the insulation.
        /// </summary>
        public static DitaText RW_DaemmungInnenliegend()
        {
            string title = "Os tubos internos de água da chuva devem ser protegidos contra a condensação. [DIN 1986-100 | Para. 6.3.2]";
            string laenge = "Por favor, verifique o isolamento.";
            return new DitaText(title,
                  string.Format("\r\n" +
                  html_Beginn +
                  "        <p class=\"p\">{0}</p>\r\n" +
                  html_Ende, laenge),
                  "RW_DaemmungInnenliegend");
        }

        /// <summary>
        /// All four values go into the title: the allowed geodetic height {0}, the pipe system {1},
        /// the actual height {2} and herstellerVerweis {3}. The body stays fixed.
        /// </summary>
        public static DitaText RW_EinsatzRohrsystemStauhoehe(string maximaleGeodätischeHöhe, string rohrSystem, string maxRealeGeodätischeHöhe, string herstellerVerweis)
        {
            // herstellerVerweis follows the period directly with no separator, so any space or
            // wording before it must come with the value.
            string title = string.Format("A altura geodésica máxima de {0} para o sistema de tubagens {1} foi ultrapassada: {2}.{3}", maximaleGeodätischeHöhe, rohrSystem, maxRealeGeodätischeHöhe, herstellerVerweis);
            string laenge = string.Format("Verifique o sistema de tubagem selecionado e a altura geodésica máxima ou consulte o fabricante do sistema de tubagem.", maximaleGeodätischeHöhe, rohrSystem, maxRealeGeodätischeHöhe, herstellerVerweis);
            return new DitaText(title,
           string.Format("\r\n" +
           html_Beginn +
           "        <p class=\"p\">{0}</p>\r\n" +
           html_Ende, laenge),
           "RW_EinsatzRohrsystemStauhoehe");
        }

        /// <summary>
        /// Fixed message saying the mixer does not suit the circuit and suggesting a different
        /// configuration or a valve instead.
        /// </summary>
        public static DitaText HzPumpeVorMischer()
        {
            string title = "O misturador não é adequado para esta aplicação.";
            string laenge = "Por favor, altere a configuração do circuito ou substitua a misturadora por uma válvula.";
            return new DitaText(title,
                 string.Format("\r\n" +
                 html_Beginn +
                 "        <p class=\"p\">{0}</p>\r\n" +
                 html_Ende, laenge),
                 "HzPumpeVorMischer");
        }
    }
}
