using Talrovel.Core.CadApi.CadFormat;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    /// <summary>
    /// Repraesentiert einen Layer in der Zeichnung.
    /// </summary>
    public interface ICadLayer
    {
        /// <summary>
        /// Liefert den eindeutigen Namen/Identifikator des Layers.
        /// </summary>
        string LayerId { get; }

        /// <summary>
        /// Gibt die visuelle Darstellung des Layers an.
        /// </summary>
        CadFormat Format { get; set; }

        /// <summary>
        /// Gibt an oder bestimmt, ob ein Layer sichtbar ist
        /// </summary>
        bool IsVisible { get; set; }

        /// <summary>
        /// Gibt an oder bestimmt, ob ein Layer gesperrt ist
        /// </summary>
        bool IsLocked { get; set; }

        /// <summary>
        /// Gibt an oder bestimmt, ob ein Layer eingefroren ist.
        /// </summary>
        bool IsFrozen { get; set; }
    }
}
