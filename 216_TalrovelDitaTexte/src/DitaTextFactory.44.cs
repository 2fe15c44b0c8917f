/*
 * Builds Portuguese diagnostic messages as DitaText objects, with one static method per message.
 * Each method formats a short plain-text line from its string arguments and also formats a detail
 * text. An outer string.Format, whose only placeholder is {0}, embeds that detail into a fixed
 * HTML page. The method then passes the short line, the page and a key string equal to its own
 * name to the DitaText constructor. The class is static, so the methods share no state and can be
 * called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes the list of section types as one string that is already formatted and places it
        /// unchanged after the colon in the short text; for "A, B" the short text ends in ": A, B".
        /// The detail paragraph is fixed advice, so the list appears only in the short text. A null
        /// list is formatted as an empty string rather than throwing.
        /// </summary>
        public static DitaText UnzulaessigeKombinationLtTypen(string teilstreckenTypListe)
        {
            // The HTML template is a verbatim string, so each doubled quote becomes one quote. The
            // doubled braces around the CSS rule become single braces after formatting; a single
            // brace there would make string.Format throw a FormatException. The detail text
            // substituted for {0} is not parsed again, so any braces inside it pass through as
            // they are.
            return new DitaText(
                string.Format("Combinação inadmissível de condutas de ventilação de saída: {0}", teilstreckenTypListe),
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
</html>",
                        string.Format(@"Certifique-se de que se trata de uma combinação autorizada de condutas de ventilação de saída.", teilstreckenTypListe)
                    ),
                "UnzulaessigeKombinationLtTypen"
                );
        }

        /// <summary>
        /// Same layout as the other methods: one list string goes into the short text, and the
        /// detail is a fixed sentence that does not use the argument.
        /// </summary>
        public static DitaText UnzulaessigeKombinationLtWw(string teilstreckenTypListe)
        {
            // The third constructor argument is a literal equal to the method name. Renaming the
            // method does not change this key unless the literal is edited as well.
            return new DitaText(
                string.Format("Combinação inadmissível de tipos de tubos de ventilação e de águas residuais: {0}", teilstreckenTypListe),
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
</html>",
                        string.Format(@"Certifique-se de que se trata de uma combinação permitida de tipos de tubagens de ventilação e de águas residuais.", teilstreckenTypListe)
                    ),
                "UnzulaessigeKombinationLtWw"
                );
        }

        /// <summary>
        /// Its detail sentence is word for word the same as in UnzulaessigeKombinationLtWw. Only
        /// the short text and the key differ, so the two messages can be told apart by key even
        /// when their detail looks the same.
        /// </summary>
        public static DitaText UnzulaessigeKombinationVonAwTeilstrecken(string teilstreckenTypListe)
        {
            // The list string is inserted only at {0} of the short text; the detail format has no
            // placeholder to receive it.
            return new DitaText(
                string.Format("Combinação inadmissível de tipos de tubagem de águas residuais: {0}", teilstreckenTypListe),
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
</html>",
                        string.Format(@"Certifique-se de que se trata de uma combinação permitida de tipos de tubagens de ventilação e de águas residuais.", teilstreckenTypListe)
                    ),
                "UnzulaessigeKombinationVonAwTeilstrecken"
                );
        }

        /// <summary>
        /// Six values are substituted by position: Medium1 at {0}, Medium2 at {1}, FliesswegMedium
        /// at {2}, Einbauteil1 and Einbauteil2 at {3} and {4}, and Bauteil at {5}. Because all of
        /// them are strings, swapped arguments at a call site swap the words in the sentence
        /// without any error. For ("A","B","C","D","E","F") the text reads: change of fluid from A
        /// to B on flow path C, from subcomponent D to E of component F.
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(string Medium1, string Medium2, string FliesswegMedium, string Einbauteil1, string Einbauteil2, string Bauteil)
        {
            // The detail repeats the short sentence with the same six arguments in the same order,
            // so the HTML body and the plain text say the same thing.
            return new DitaText(
                string.Format("Alteração inadmissível do fluido de {0} para {1} no percurso do fluxo {2} do subcomponente {3} para {4} do componente {5}.", Medium1, Medium2, FliesswegMedium, Einbauteil1, Einbauteil2, Bauteil),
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
</html>",
                        string.Format(@"Alteração inadmissível do fluido de {0} para {1} no percurso do fluxo {2} do subcomponente {3} para {4} do componente {5}.", Medium1, Medium2, FliesswegMedium, Einbauteil1, Einbauteil2, Bauteil)
                    ),
                "UnzulaessigerWechselDesMediumsInnerhalbVonBauteil"
                );
        }

        /// <summary>
        /// Works like the component variant but takes five arguments. The last two, Bauteil1 and
        /// Bauteil2, fill {3} and {4} as the two components between which the fluid changes.
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(string Medium1, string Medium2, string FliesswegMedium, string Bauteil1, string Bauteil2)
        {
            // Short text and detail use the same format string and the same arguments, so the two
            // outputs only differ in the HTML wrapping.
            return new DitaText(
                string.Format("Alteração inadmissível do fluido de {0} para {1} no percurso do fluxo {2} entre os componentes {3} e {4}.", Medium1, Medium2, FliesswegMedium, Bauteil1, Bauteil2),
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
</html>",
                        string.Format(@"Alteração inadmissível do fluido de {0} para {1} no percurso do fluxo {2} entre os componentes {3} e {4}.", Medium1, Medium2, FliesswegMedium, Bauteil1, Bauteil2)
                    ),
                "UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg"
                );
        }

        /// <summary>
        /// Both type names appear in double quotes. The short text writes the quote as an escaped
        /// quote in a regular string, and the detail writes it as a doubled quote in a verbatim
        /// string; both give the same character. For ("X","Y") both texts contain de "X" para "Y".
        /// </summary>
        public static DitaText UnzulaessigeTeilstreckenTypFestlegung(string teilstreckenTypAusZeichnung, string festgelegteTeilstreckenTyp)
        {
            return new DitaText(
                string.Format("Não é permitido alterar o tipo de secção de \"{0}\" para \"{1}\".", teilstreckenTypAusZeichnung, festgelegteTeilstreckenTyp),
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
</html>",
                        string.Format(@"Não é permitido alterar o tipo de secção de ""{0}"" para ""{1}"".", teilstreckenTypAusZeichnung, festgelegteTeilstreckenTyp)
                    ),
                "UnzulaessigeTeilstreckenTypFestlegung"
                );
        }

        /// <summary>
        /// All four values arrive as strings and are only inserted. No volume or pressure
        /// comparison happens here, so the caller decides when the requirement is not met. For
        /// ("25","30","3","6") the text reads Volume nominal 25 &gt;= 30 e pressão máxima 3 &gt;=
        /// 6, with the values in parameter order.
        /// </summary>
        public static DitaText UnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck)
        {
            return new DitaText(
                string.Format("O produto vaso de expansão com membrana não cumpre todos os requisitos: Volume nominal {0} >= {1} e pressão máxima {2} >= {3} da válvula de segurança.", produktNennvolumen, mindestNennVolumen, produktMaxDruck, sicherheitsVentilMaxDruck),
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
</html>",
                        string.Format(@"O produto vaso de expansão com membrana não cumpre todos os requisitos: Volume nominal {0} >= {1} e pressão máxima {2} >= {3} da válvula de segurança.", produktNennvolumen, mindestNennVolumen, produktMaxDruck, sicherheitsVentilMaxDruck)
                    ),
                "UnzureichendesMagProdukt"
                );
        }

        /// <summary>
        /// The short text names both temperatures, specified first and system second. The detail is
        /// a checklist with no placeholders, so the two temperatures passed to it do not appear
        /// there.
        /// </summary>
        public static DitaText VerbraucherVorlaufTemperaturWeichtAb(string festgelegteVorlaufTemperatur, string systemVorlaufTemperatur)
        {
            // The detail's ul markup is a verbatim string that keeps its own spacing and line
            // breaks. It is inserted unchanged into the paragraph slot of the page.
            return new DitaText(
                string.Format("A temperatura de fluxo especificada {0} do consumidor difere da temperatura {1} na entrada do consumidor.", festgelegteVorlaufTemperatur, systemVorlaufTemperatur),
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
</html>",
                        string.Format(@"Verificar     <ul>
  <li>as temperaturas no gerador de calor ou de frio, no misturador e no consumidor</li>
  <li>o tipo de comutação</li>
</ul>", festgelegteVorlaufTemperatur, systemVorlaufTemperatur)
                    ),
                "VerbraucherVorlaufTemperaturWeichtAb"
                );
        }

        /// <summary>
        /// Takes three positions: the actual length at {0}, the lower bound at {1} and the upper
        /// bound at {2}. The method adds no units or number formatting, so the strings appear
        /// exactly as passed. For ("120","1","100") the text reads Comprimento suspeito da tubagem:
        /// 120. Os comprimentos de 1 a 100 estão corretos.
        /// </summary>
        public static DitaText VerdaechtigeRohrlaenge(string tatsaechliche_Rohrlaenge_in_Metern, string minimale_Rohrlaenge_in_Millimetern, string maximale_Rohrlaenge_in_Metern)
        {
            return new DitaText(
                string.Format("Comprimento suspeito da tubagem: {0}. Os comprimentos de {1} a {2} estão corretos.", tatsaechliche_Rohrlaenge_in_Metern, minimale_Rohrlaenge_in_Millimetern, maximale_Rohrlaenge_in_Metern),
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
</html>",
                        string.Format(@"Comprimento suspeito da tubagem: {0}. Os comprimentos de {1} a {2} estão corretos.", tatsaechliche_Rohrlaenge_in_Metern, minimale_Rohrlaenge_in_Millimetern, maximale_Rohrlaenge_in_Metern)
                    ),
                "VerdaechtigeRohrlaenge"
                );
        }

        /// <summary>
        /// Both format calls receive the nine strings in the same order, so each index means the
        /// same thing in both. The short text uses only {0} to {2} and the detail only {3} to {8};
        /// string.Format does not require every argument to be referenced. Reordering the
        /// parameters would shift both texts at once.
        /// </summary>
        public static DitaText VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein(
            string minimalerDruckProMeter,
            string druckstufe,
            string druckProMeter,
            string eingangsDruck,
            string geodätischerDruckverlust,
            string apparateDruckverlust,
            string mindestFließdruck,
            string verfügbarerDruck,
            string fließwegLänge)
        {
            // The detail lays out a pressure balance: input pressure minus geodetic loss, device
            // loss and minimum flow pressure equals available pressure, followed by the flow path
            // length. The method does no arithmetic on these strings. For inputs "5", "1", "1.5",
            // "1" at {3} to {6}, the caller must already pass "1.5" at {7}, since 5 − 1 − 1.5 − 1
            // = 1.5, for the list to add up. The bold headings and both lists all go into the
            // single paragraph placeholder.
            return new DitaText(
                string.Format("A pressão disponível na via de escoamento mais desfavorável deve ser superior a {0} se possível. No estádio de pressão '{1}' isto é {2}.", minimalerDruckProMeter, druckstufe, druckProMeter, eingangsDruck, geodätischerDruckverlust, apparateDruckverlust, mindestFließdruck, verfügbarerDruck, fließwegLänge),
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
</html>",
                        string.Format(@"<b>Pormenores do percurso do escoamento:</b><ul>
  <li>Pressão de entrada: {3}</li>
  <li>- perda de pressão geodésica: {4}</li>
  <li>- Perda de pressão do aparelho: {5}</li>
  <li>- Pressão mínima do caudal: {6}</li>
  <li>= pressão disponível: {7}</li>
  <li>Comprimento do percurso do fluxo: {8}</li>
</ul><b>Possíveis soluções:</b><ul>
  <li>Verificar a pressão mínima de alimentação pmin(V)</li>
  <li>Verificar o comprimento do percurso do escoamento (se necessário, ajustar os comprimentos das secções parciais à realidade)</li>
  <li>Alterar a geometria da rede de tubagens (favorecer a alimentação central na estrutura da rede de tubagens)</li>
  <li>Reduzir o requisito de pressão mínima do caudal nos pontos de tomada de água hidraulicamente desfavoráveis</li>
  <li>Verificar as perdas de pressão dos aparelhos (contador de água, filtro, sistema de amaciamento, caudal - TWE, diferença de pressão de comutação de TWE individuais/grupo)</li>
  <li>Instalar um sistema de aumento de pressão (DEA)</li>
</ul>", minimalerDruckProMeter, druckstufe, druckProMeter, eingangsDruck, geodätischerDruckverlust, apparateDruckverlust, mindestFließdruck, verfügbarerDruck, fließwegLänge)
                    ),
                "VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein"
                );
        }

        /// <summary>
        /// Takes no arguments, so the short text is a plain literal with no formatting. The detail
        /// goes through string.Format with no arguments, which returns the literal unchanged as
        /// long as it contains no braces.
        /// </summary>
        public static DitaText VolumenstromUnbekannt()
        {
            return new DitaText(
                "O caudal volúmico do consumidor é desconhecido, uma vez que não foi encontrado nenhum produto adequado.",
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
</html>",
                        string.Format(@"O caudal volúmico do consumidor é desconhecido, uma vez que não foi encontrado nenhum produto adequado.")
                    ),
                "VolumenstromUnbekannt"
                );
        }

        /// <summary>
        /// The component name goes into single quotes in the short text, so ("S1") gives ... em
        /// falta para 'S1'. The detail is a fixed instruction that does not use the name.
        /// </summary>
        public static DitaText WohnungsUebergabeStationOhneKvWert(string bauteil)
        {
            return new DitaText(
                string.Format("O valor kvs está em falta para '{0}'.", bauteil),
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
</html>",
                        string.Format(@"Introduza o valor kvs da estação de transferência plana.", bauteil)
                    ),
                "WohnungsUebergabeStationOhneKvWert"
                );
        }

        /// <summary>
        /// The path is inserted as given into the short text only. It is not shortened or checked
        /// here, and the fixed detail sentence does not name it.
        /// </summary>
        public static DitaText XREF_BlockNichtEinfuegbar(string xrefFilePath)
        {
            return new DitaText(
                string.Format("O bloco {0} não pôde ser inserido no desenho.", xrefFilePath),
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
</html>",
                        string.Format(@"Verificar o bloco inválido.", xrefFilePath)
                    ),
                "XREF_BlockNichtEinfuegbar"
                );
        }

        /// <summary>
        /// Has no parameters, and both texts are constants. Every call returns a new DitaText with
        /// the same content.
        /// </summary>
        public static DitaText XREF_EtagenRahmenVorhanden()
        {
            return new DitaText(
                "As armações de piso só podem ser geradas num desenho sem armações de piso.",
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
</html>",
                        string.Format(@"Remover as estruturas de andares existentes.")
                    ),
                "XREF_EtagenRahmenVorhanden"
                );
        }

        /// <summary>
        /// The three XREF_ExterneReferenz methods share the same fixed detail sentence and differ
        /// only in short text and key. In each of them the path appears only in the short text.
        /// </summary>
        public static DitaText XREF_ExterneReferenzNichtAktualisierbar(string xRefFilePath)
        {
            return new DitaText(
                string.Format("A referência externa {0} não pôde ser actualizada.", xRefFilePath),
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
</html>",
                        string.Format(@"Verificar a referência inválida.", xRefFilePath)
                    ),
                "XREF_ExterneReferenzNichtAktualisierbar"
                );
        }

        /// <summary>
        /// Same structure as XREF_ExterneReferenzNichtAktualisierbar; only the verb in the short
        /// text and the key differ.
        /// </summary>
        public static DitaText XREF_ExterneReferenzNichtEinfuegbar(string xrefFilePath)
        {
            return new DitaText(
                string.Format("A referência externa {0} não pôde ser inserida no desenho.", xrefFilePath),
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
</html>",
                        string.Format(@"Verificar a referência inválida.", xrefFilePath)
                    ),
                "XREF_ExterneReferenzNichtEinfuegbar"
                );
        }

        /// <summary>
        /// The path fills {0} of the short text; the detail is the shared fixed sentence for
        /// invalid references.
        /// </summary>
        public static DitaText XREF_ExterneReferenzUngueltig(string xRefFilePath)
        {
            return new DitaText(
                string.Format("Não foi possível ler o desenho {0}.", xRefFilePath),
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
</html>",
                        string.Format(@"Verificar a referência inválida.", xRefFilePath)
                    ),
                "XREF_ExterneReferenzUngueltig"
                );
        }

        /// <summary>
        /// Takes no arguments; the short text and the detail are the same constant sentence.
        /// </summary>
        public static DitaText ZeichnungKonnteNichtErfasstWerden()
        {
            return new DitaText(
                "O desenho não pôde ser capturado.",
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
</html>",
                        string.Format(@"O desenho não pôde ser capturado.")
                    ),
                "ZeichnungKonnteNichtErfasstWerden"
                );
        }

        /// <summary>
        /// The symbol id appears in single quotes in the short text, so ("S") gives O símbolo 'S'
        /// foi atualizado. The detail is a fixed hint that the id does not appear in.
        /// </summary>
        public static DitaText ZeichnungskonvertierungSymbolAktualisiert(string symbolId)
        {
            return new DitaText(
                string.Format("O símbolo '{0}' foi atualizado.", symbolId),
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
</html>",
                        string.Format(@"Pode ser necessário voltar a ligar as ligações.", symbolId)
                    ),
                "ZeichnungskonvertierungSymbolAktualisiert"
                );
        }

        /// <summary>
        /// The old id fills {0} and the new id fills {1}, each in double quotes, so ("A","B") reads
        /// O símbolo "A" foi substituído pelo símbolo "B". The detail is fixed.
        /// </summary>
        public static DitaText ZeichnungskonvertierungSymbolAusgetauscht(string oldSymbolId, string newSymbolId)
        {
            return new DitaText(
                string.Format("O símbolo \"{0}\" foi substituído pelo símbolo \"{1}\".", oldSymbolId, newSymbolId),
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
</html>",
                        string.Format(@"Se necessário, as ligações devem ser restabelecidas.", oldSymbolId, newSymbolId)
                    ),
                "ZeichnungskonvertierungSymbolAusgetauscht"
                );
        }

        /// <summary>
        /// The two connection situations are joined with a slash. For ("A","B","T") both texts read
        /// Os valores zeta A/B de 'T' não podem ser determinados.
        /// </summary>
        public static DitaText ZetawerteVonBauteilKoennenNichtErmitteltWerden(string Anschlusssituation1, string Anschlusssituation2, string Bauteil)
        {
            return new DitaText(
                string.Format("Os valores zeta {0}/{1} de '{2}' não podem ser determinados.", Anschlusssituation1, Anschlusssituation2, Bauteil),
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
</html>",
                        string.Format(@"Os valores zeta {0}/{1} de '{2}' não podem ser determinados.", Anschlusssituation1, Anschlusssituation2, Bauteil)
                    ),
                "ZetawerteVonBauteilKoennenNichtErmitteltWerden"
                );
        }

        /// <summary>
        /// Both texts say the calculation continues with a zeta value of 0. The method only builds
        /// the message and sets no value itself.
        /// </summary>
        public static DitaText ZetawertFuerDasInlinerFormstueckNichtVerfuegbar()
        {
            return new DitaText(
                "O valor zeta para a moldagem inliner não está disponível. O cálculo continua com um valor zeta de 0.",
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
</html>",
                        string.Format(@"O valor zeta para a moldagem inliner não está disponível. O cálculo continua com um valor zeta de 0.")
                    ),
                "ZetawertFuerDasInlinerFormstueckNichtVerfuegbar"
                );
        }

        /// <summary>
        /// The nominal size is placed right after DN, so ("50") gives ... no DN 50 .... The rest of
        /// the sentence, including continuing with zeta 0, is constant.
        /// </summary>
        public static DitaText ZetawertFuerMuffenIstNichtAngegeben(string Nennweite)
        {
            return new DitaText(
                string.Format("O valor zeta para as tomadas/tubos no DN {0} não está especificado no conjunto de dados VDI. O cálculo é continuado com um valor zeta de 0.", Nennweite),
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
</html>",
                        string.Format(@"O valor zeta para as tomadas/tubos no DN {0} não está especificado no conjunto de dados VDI. O cálculo é continuado com um valor zeta de 0.", Nennweite)
                    ),
                "ZetawertFuerMuffenIstNichtAngegeben"
                );
        }

        /// <summary>
        /// The adapter fills {0}, the incoming pipe {1} and the outgoing pipe {2}, each in double
        /// quotes. The short text uses escaped quotes and the detail uses doubled verbatim quotes,
        /// and both produce the same output.
        /// </summary>
        public static DitaText ZetawertKannNichtErmitteltWerden(string Adapter, string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            return new DitaText(
                string.Format("O valor zeta do adaptador \"{0}\" para ligar \"{1}\" a \"{2}\" da secção imediatamente a seguir não pode ser determinado.", Adapter, Eingehendes_Rohr, Abgehendes_Rohr),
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
</html>",
                        string.Format(@"O valor zeta do adaptador ""{0}"" para ligar ""{1}"" a ""{2}"" da secção imediatamente a seguir não pode ser determinado.", Adapter, Eingehendes_Rohr, Abgehendes_Rohr)
                    ),
                "ZetawertKannNichtErmitteltWerden"
                );
        }

        /// <summary>
        /// Takes two arguments: the adapter fills {0} and the branching component fills {1}, both
        /// quoted, in the short text and the detail alike.
        /// </summary>
        public static DitaText ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(string Adapter, string Verzweigungsbauteil)
        {
            return new DitaText(
                string.Format("O valor zeta do adaptador \"{0}\" para o componente \"{1}\" não pode ser determinado.", Adapter, Verzweigungsbauteil),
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
</html>",
                        string.Format(@"O valor zeta do adaptador ""{0}"" para o componente ""{1}"" não pode ser determinado.", Adapter, Verzweigungsbauteil)
                    ),
                "ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden"
                );
        }

        /// <summary>
        /// Single-situation counterpart of ZetawerteVonBauteilKoennenNichtErmitteltWerden. For
        /// ("A","T") both texts read O valor zeta A de 'T' não pode ser determinado.
        /// </summary>
        public static DitaText ZetawertVonBauteilKannNichtErmitteltWerden(string Anschlusssituation, string Bauteil)
        {
            return new DitaText(
                string.Format("O valor zeta {0} de '{1}' não pode ser determinado.", Anschlusssituation, Bauteil),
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
</html>",
                        string.Format(@"O valor zeta {0} de '{1}' não pode ser determinado.", Anschlusssituation, Bauteil)
                    ),
                "ZetawertVonBauteilKannNichtErmitteltWerden"
                );
        }

        /// <summary>
        /// Takes no arguments. Both texts are constants, and the detail is a longer wording of the
        /// short text's advice.
        /// </summary>
        public static DitaText ZirkulationsSystemUeberfluessig()
        {
            return new DitaText(
                "Sistema de circulação supérfluo: verificar a temperatura ambiente e o comprimento das secções.",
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
</html>",
                        string.Format(@"Verificar as secções afectadas e as respectivas temperaturas ambientes. Pode ser possível prescindir do sistema de circulação.")
                    ),
                "ZirkulationsSystemUeberfluessig"
                );
        }
    }
}
