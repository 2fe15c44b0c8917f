/*
 * Returns the constant diagnostic that the chosen product sequence cannot handle wastewater with
 * faecal matter. It adds an HTML hint asking for a sequence whose lifting units can, and a
 * matching id.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Needs no input; repeated calls build separate DitaText objects holding equal strings.
        /// </summary>
        public static DitaText AW_KeineFaekalienHebeanlageInProduktfolge()
        {
            // The nested $ string in the hint has no placeholder, so it evaluates to its literal
            // sentence inside the fixed HTML head and body.
            return new DitaText(
                // Meldungstext:
                $"A sequência de produtos selecionada não é adequada para esgotos com matéria fecal.",
                // Anwenderhinweis:
                $$"""

                <html>
                  <head>
                    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                    <title></title>
                    <link rel="stylesheet" type="text/css" href="commonltr.css">
                    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
                  </head>
                  <body>
                    <div class="body taskbody">
                        <p class="p">{{$"Por favor, selecione uma sequência de produtos diferente com unidades elevatórias que sejam adequadas para águas residuais com matéria fecal."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_KeineFaekalienHebeanlageInProduktfolge");
        }
    }
}
