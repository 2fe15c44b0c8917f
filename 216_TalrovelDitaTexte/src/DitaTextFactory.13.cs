/*
 * Builds the notice that some collector pipes in the pipe network are still unedited, given as a
 * count out of all. It adds a fixed hint to edit the flow path sections, and the id.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Counts arrive as strings and are placed unchanged: ("3", "10") gives "... 3 de 10 tubos
        /// colectores ...". The two are not compared, so whatever the caller passes is printed.
        /// </summary>
        public static DitaText AW_KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            // Only the message uses the counts; the HTML hint is identical on every call.
            return new DitaText(
                // Meldungstext:
                $"Na rede de tubagens, {uneditedTsAnzahl} de {allTsAnzahl} tubos colectores ainda não foram editados.",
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
                        <p class="p">{{$"Por favor, edite as secções dos percursos de fluxo."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_KeineFestgelegteTeilstreckenLaenge");
        }
    }
}
