using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;


namespace Talrovel.Core.EntityModel
{
    /// <summary>
    /// Draws a symbol interactively from the parameters held by a data entity.
    /// </summary>
    public interface ICadSymbol
    {
        /// <summary>
        /// Setzt den CadEntity, der das zeichnen des Symbols steuert(also den Parameter-Satz beinhaltet). Dabei muss darauf geachtet werden, dass die Handles der Cad Elemente synchron sind.
        /// </summary>
        /// <param name="entity">Entity, dass das Zeichnen des Symbols steuert</param>
        void SetDataEntity(CadEntity entity);

        /// <summary>
        /// Zeichnet ein Symbol anhand des Parameterstze interaktiv
        /// </summary>
        bool AddToDrawingInteractive(ICadEditor cadDocument);

    }

}
