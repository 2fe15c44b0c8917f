// Stand-in for WPF's PresentationCore.dll under Mono (which has no WPF): the text clipboard that the
// product-sequence editor (252, ClipBoardService) copies articles to and pastes them from. It holds the text
// in this process only; nothing reaches the system clipboard.
namespace System.Windows
{
    public static class Clipboard
    {
        private static string _text;

        public static void Clear()
        {
            _text = null;
        }

        public static void SetText(string text)
        {
            _text = text ?? throw new ArgumentNullException(nameof(text));
        }

        public static string GetText()
        {
            return _text ?? string.Empty;
        }
    }
}
