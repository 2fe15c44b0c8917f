using System;
using Talrovel.Api.Upw;

namespace Talrovel.Api.Upw
{
    /// <summary>
    /// Kategorie des Raumes
    /// </summary>
    [Serializable]
    public enum UpwRoomType
    {
        /// <summary>
        /// Dachbereich
        /// </summary>
        RoofArea,
        /// <summary>
        /// Gebäudenutzungsbereich
        /// </summary>
        BuildingRoom,
        /// <summary>
        /// Freifläche
        /// </summary>
        OpenArea
    }
}
