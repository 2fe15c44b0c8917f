/*
 * Builds the fixed message that ventilation of lifting stations must not be connected to discharge
 * pipes. The hint allows main and secondary ventilation pipes but not downpipes, and the id
 * follows.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so the returned texts never vary.
        /// </summary>
        public static DitaText AW_LüftungHebeanlage()
        {
            // Message and hint word the rule differently: the hint names the allowed pipes, while
            // only the message carries the bracketed norm reference.
            return new DitaText(
                // Meldungstext:
                $"Não é permitido ligar a ventilação das estações elevatórias às condutas de descarga. [DIN 1986-100 | Para. 6.5.3]",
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
                        <p class="p">{{$"O tubo de ventilação das unidades de elevação pode ser ligado aos tubos de ventilação principal e de ventilação secundária, mas não aos tubos de queda."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_LüftungHebeanlage");
        }
    }
}
