/*
 * Builds the message for exceeded application limits of collective connection pipes, telling the
 * user that the pipe counts as a collection pipe.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Anwendungsgrenzen der Sammelanschlussleitungen überschritten, es handelt sich um eine Sammelanschlussleitung. 
        /// </summary>
        public static DitaText AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten()
        {
            // The title cites one clause of DIN 1986-100 in brackets, while the abstract cites
            // another clause as the rule for venting and sizing the pipe; both are literal text,
            // so neither changes with input.
            var ditaTitle = $"Byly překročeny limity pro hromadné přípojky; jedná se o hromadnou přípojku. [DIN1986-100 | odst. 14.1.3.3]";
            var ditaAbstract = 
$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
            $"Pokud nelze splnit jednu z mezí použití, jedná se o sběrné potrubí, které musí být odvětráno a dimenzováno podle DIN1986-100 odst. 14.1.5."}</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten");
        }
    }
}
