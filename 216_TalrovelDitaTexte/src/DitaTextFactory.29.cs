/*
 * Produces the fixed warning that the flow path holds more than one vacuum valve. The message ends
 * with a bracketed tag that the otherwise identical hint paragraph leaves out.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Parameterless; each call builds a fresh DitaText with identical strings.
        /// </summary>
        public static DitaText AW_MehrAlsEinVakuumVentil()
        {
            // Rewording requires editing both the message and the hint literal, since the sentence
            // is written out twice.
            return new DitaText(
                // Meldungstext:
                $"Existe mais do que uma válvula de vácuo no percurso do fluxo. [Vendoro]",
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
                        <p class="p">{{$"Existe mais do que uma válvula de vácuo no percurso do fluxo."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_MehrAlsEinVakuumVentil");
        }
    }
}
