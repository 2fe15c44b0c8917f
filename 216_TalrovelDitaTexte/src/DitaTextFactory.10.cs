/*
 * Builds the diagnostic for a flow path that must hold exactly one pipe connection. It packs a
 * short message, an HTML user hint and an id into a DitaText, through one static method of the
 * partial factory that keeps no shared state.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so each call returns a new DitaText with the same content; the hint
        /// paragraph repeats the message sentence word for word.
        /// </summary>
        public static DitaText AW_JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            // Arguments go in order message, hint, id; the $$ raw literal keeps the CSS braces
            // literal and evaluates only the doubled-brace hole.
            return new DitaText(
                // Meldungstext:
                $"Um percurso de fluxo só pode conter exatamente uma ligação de tubagem.",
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
                        <p class="p">{{$"Um percurso de fluxo só pode conter exatamente uma ligação de tubagem."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_JederFliesswegMussGenauEinStartbauteilEnthalten");
        }
    }
}
