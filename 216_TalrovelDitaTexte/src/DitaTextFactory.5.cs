/*
 * Produces the constant message that no drainage object is connected to the lifting unit
 * component. The hint says such objects are required for a calculation and that the pipe network
 * must be completed.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Parameterless and stateless; every call builds a new DitaText.
        /// </summary>
        public static DitaText AW_HebeAnlageNichtKomplettAngeschlossen()
        {
            // Message and hint differ in wording; the hint adds the instruction to complete the
            // network.
            return new DitaText(
                // Meldungstext:
                $"Nenhum objeto de drenagem está ligado ao componente da unidade de elevação.",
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
                        <p class="p">{{$"Os objectos de drenagem ligados a uma estação elevatória de esgotos são obrigatórios para um cálculo. Por favor, complete a rede de tubagens."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_HebeAnlageNichtKomplettAngeschlossen");
        }
    }
}
