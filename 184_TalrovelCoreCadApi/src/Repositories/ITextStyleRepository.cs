using System.Collections.Generic;
using Talrovel.Core.CadApi.CadFormat;

namespace Talrovel.Core.CadApi.Repositories
{
    /// <summary>
    /// Repräsentiert die Sammlung an <see cref="CadTextStyle"/>s welche in der aktuellen Zeichnung enthalten sind.
    /// </summary>
    public interface ITextStyleRepository : IEnumerable<CadTextStyle>
    {
        /// <summary>
        /// Fügt den <paramref name="textStyle"/> der Textstyleliste hinzu.
        /// </summary>
        /// <param name="textStyle">Der Textstyle.</param>
        void AddOrUpdate(CadTextStyle textStyle);

        /// <summary>
        /// Prüft ob der <see cref="ITextStyleRepository"/> ein <see cref="CadTextStyle"/> mit der angegebenen StyleId kennt. 
        /// </summary>
        /// <param name="styleID">Name des Textstyles.</param>
        bool ExistsTextStyle(string styleID);

        /// <summary>
        /// Liefert den <see cref="CadTextStyle"/> zum angegebenen <paramref name="styleID"/>.
        /// </summary>
        /// <param name="styleID">Der Textstyle.</param>
        CadTextStyle TryGetTextStyle(string styleID);

        /// <summary>
        /// Synchronisiert den aktuellen <see cref="ITextStyleRepository"/> mit dem <see cref="ITextStyleRepository"/> -Bestand des <see cref="ICadEditor"/>s.
        /// </summary>
        void SyncWithDocument();

        /// <summary>
        /// Erstellt die in Talrovel genutzten Default - TextStyles in der Datenbank neu wenn sie nicht existieren. 
        /// Die beteiligten textstyle sind (defaultTextStyleName, lageplanTreeGroupHeaderStyleName, lageplanTreeActivityDescriptionTextStyleName, lageplanTreeNodeCenterLineNameTextStyleName).
        /// </summary>
        void CreateDefaultTextStyles();

        /// <summary>
        /// Aktiviert den entsprechenden <see cref="CadTextStyle"/>.
        /// </summary>
        /// <param name="styleID">Der Textstyle.</param>
        void ActivateTextStyle(string styleID);
    }
}
