/*
 * Holds a language tag paired with a URL string.
 */
namespace Talrovel.MediaLink
{
    public class Link
    {
        public string Lang { get; set; }
        public string Url { get; set; }
    }
}
