/*
 * Produces the constant notice that vacuum drainage pipes are only considered when a matching
 * licence exists. The hint paragraph repeats the message, and the id identifies the case.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Parameterless, so every DitaText it returns carries the same three strings.
        /// </summary>
        public static DitaText AW_LizenzFür_VAC_fehlt()
        {
            // The hint is a $$ raw string whose single braces, such as the CSS rule for body, stay
            // literal characters in the output.
            return new DitaText(
                // Meldungstext:
                $"Os tubos de drenagem a vácuo só são tidos em conta se estiver disponível uma licença correspondente.",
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
                        <p class="p">{{$"Os tubos de drenagem a vácuo só são tidos em conta se estiver disponível uma licença correspondente."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_LizenzFür_VAC_fehlt");
        }
    }
}
