/*
 * Signals that no common nominal width is available for downpipes because of fixed widths, and
 * lists those widths in the message. A hint to check the pipe product sequence and the diagram
 * follows, with the id.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The list arrives as one ready string placed before the closing full stop: "DN 70, DN
        /// 100" gives "... larguras nominais: DN 70, DN 100." No separator or ordering is added
        /// here.
        /// </summary>
        public static DitaText AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten(string festgelegteNennweiten)
        {
            // The hint ignores the parameter; its only interpolation is the doubled-brace hole
            // holding a placeholder-free string.
            return new DitaText(
                // Meldungstext:
                $"Não existe uma largura nominal contínua disponível para tubos de queda. Foram definidas as seguintes larguras nominais: {festgelegteNennweiten}.",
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
                        <p class="p">{{$"Por favor, verifique a sequência do produto do tubo e o diagrama para as larguras nominais especificadas."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten");
        }
    }
}
