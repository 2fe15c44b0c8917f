/*
 * Three drawing file kinds, numbered from zero in declaration order.
 */
namespace Talrovel.Studio.Hydraulic.Cad.ViewModels
{
    public enum DrawingExtension
    {
        Dwg,
        Dxf,
        Vdml
    }
}
