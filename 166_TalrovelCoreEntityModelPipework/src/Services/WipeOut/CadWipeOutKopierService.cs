using Talrovel.Core.CadApi.GraphicPrimitives;


using Talrovel.Core.CadApi;

using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Services.WipeOut;

/// <summary>
/// Verwalten und Kopieren von CAD Symbolen in einen ausgewählten Bereich.
/// </summary>
public class CadWipeOutKopierService : WipeOutKopierService
{
    /// <summary>
    /// Adds no behaviour; it only exposes the shared cutting and trimming logic through a concrete
    /// type.
    /// </summary>
    public CadWipeOutKopierService(ICadEditor cadEditor) :
        base(cadEditor)
    { }
}
