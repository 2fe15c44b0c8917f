/*
 * Carries a message's plain text, HTML description and settable message id, with equality and
 * hashing based on the text alone.
 */
namespace Talrovel.Messages.Contracts
{
    using System;
    using System.Diagnostics;

    [Serializable]
    [DebuggerDisplay("{MessageId}: '{Text}'")]
    public class DitaText
    {
        /// <summary>
        /// Composite format string: {0} takes the paragraph text, and the doubled braces become
        /// literal CSS braces after string.Format.
        /// </summary>
        public const string DescriptionFormat = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

        public string Text { get; }

        public string HtmlDescription { get; }

        public string MessageId { get; set; }

        public static DitaText Empty { get; }

        static DitaText()
        {
            // The shared Empty instance has empty text and a null HtmlDescription.
            Empty = new DitaText(string.Empty, null, "Empty");
        }

        public DitaText(string text, string htmlDescription, string messageId)
        {
            this.Text = text;
            this.HtmlDescription = htmlDescription;
            this.MessageId = messageId;
        }

        public static DitaText Create_Deprecated(string text, string messageId)
        {
            // Unlike Empty, this passes an empty string, not null, as the HTML description.
            return new DitaText(text, string.Empty, messageId);
        }

        public static DitaText Create(string messageId, string text, string htmlDescription)
        {
            // Takes the id first, unlike the constructor, and reorders the arguments for it.
            return new DitaText(text, htmlDescription, messageId);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is DitaText other))
            {
                return false;
            }

            // Ids and descriptions are ignored, so equal texts with different ids compare equal.
            return this.Text.Equals(other.Text);
        }

        public override int GetHashCode()
        {
            return this.Text.GetHashCode();
        }
    }
}
