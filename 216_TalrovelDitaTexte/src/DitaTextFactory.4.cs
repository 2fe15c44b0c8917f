/*
 * Returns the fixed message that a lifting station's pressure pipe must run above the backflow
 * level. The hint adds that a connection without height compensation is not allowed, and the id
 * follows.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so each call returns equal content.
        /// </summary>
        public static DitaText AW_HebeanlageDruckleitungFehlerhaft()
        {
            // The hint begins with the message sentence and appends one more, so both literals
            // must change together if that first sentence is reworded.
            return new DitaText(
                // Meldungstext:
                $"A tubagem de pressão de uma estação elevatória deve ser encaminhada acima do nível de refluxo.",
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
                        <p class="p">{{$"A tubagem de pressão de uma estação elevatória deve ser encaminhada acima do nível de refluxo. Não é permitida uma ligação sem compensação de altura."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_HebeanlageDruckleitungFehlerhaft");
        }
    }
}
