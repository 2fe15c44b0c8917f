/*
 * Contract for objects that rotate about the Z axis by an angle given in degrees.
 */
namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    public interface IRotateableObject
    {
        void RotateZ(double angleInDegrees);
    }
}
