using System.Windows.Media;

namespace Talrovel.Studio.CadApi.Services
{
    /// <summary>
    /// Colours in which CAD objects are shown when their caller names none.
    /// </summary>
    public static class SelectionColors
    {
        /// <summary>
        /// A pipe section (Teilstrecke): the colour in which the studio's analyses show a section of a flow path
        /// (HighlightType.AnalyseFließwegAbschnitt in the Dpni plug-in's AccentuationController).
        /// </summary>
        public static readonly Color TeilstreckenColor = Colors.DodgerBlue;
    }
}
