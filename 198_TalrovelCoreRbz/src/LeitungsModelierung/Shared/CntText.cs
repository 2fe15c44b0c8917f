/*
 * Plain description of a text label: content, height, style id and alignment. Unset alignments
 * default to Top and Left, the first enum members.
 */
namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public class CntText
    {
        public enum HorizontalAlignment
        {
            Left,

            Right,

            Mid
        }

        public enum VerticalAlignment
        {
            Top,

            Bottom,

            Mid
        }

        public string Text { get; set; }

        public double Height { get; set; }

        public string StyleId { get; set; }

        public VerticalAlignment VertAlignment { get; set; }

        public HorizontalAlignment HorzAlignment { get; set; }
    }
}
