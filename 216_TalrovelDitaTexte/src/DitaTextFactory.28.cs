/*
 * Returns the constant message that a flow path may contain at most one drainage object. It adds a
 * hint to check the associated section, and the matching id.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// No parameters, so the count 1 in the message is fixed text, not a value passed in.
        /// </summary>
        public static DitaText AW_MehrAls1EntwaesserungsObjekt()
        {
            // The id literal is spelled like the method name, but nothing ties the two together at
            // compile time.
            return new DitaText(
                // Meldungstext:
                $"Um caminho de fluxo pode conter um máximo de 1 objeto de drenagem.",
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
                        <p class="p">{{$"Por favor, verifique a secção associada."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_MehrAls1EntwaesserungsObjekt");
        }
    }
}
