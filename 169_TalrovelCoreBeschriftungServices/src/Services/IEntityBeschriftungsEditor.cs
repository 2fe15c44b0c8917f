using Talrovel.Core.EntityModel.Beschriftung;

namespace Talrovel.Core.Beschriftung.Services.Services
{
    /// <summary>
    /// Editor for the labeling settings of a single entity.
    /// </summary>
    public interface IEntityBeschriftungsEditor
    {
        /// <summary>
        /// Editiert die Beschriftungseinstellung einer Entity.
        /// </summary>
        /// <param name="zuBeschriftendeEntity"></param>
        /// <returns>Gibt die geänderte Einstellung zurück; es werden auch Änderungen gespeichert, bei denen der User nicht aktiv was geändert hat. Gibt null zurück, wenn die Einstellung nicht geändert werden kann.</returns>
        BeschriftungsSetting EditBeschriftungsSetting(IBeschriftbareEntity zuBeschriftendeEntity);
    }
}
