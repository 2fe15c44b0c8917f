namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    /// <summary>
    /// Repraesentiert ein drehbares Objekt.
    /// </summary>
    public interface IRotateableObject
    {
        /// <summary>
        /// Dreht das Objekt
        /// </summary>
        /// <param name="angleInDegrees">Der Drehwinkel in Grad.</param>
        void RotateZ(double angleInDegrees);
    }
}
