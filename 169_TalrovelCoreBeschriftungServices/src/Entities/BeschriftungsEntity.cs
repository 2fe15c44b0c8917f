using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Core.Beschriftung.Services.Entities
{
    /// <summary>
    /// Data entity of a label symbol (<see cref="BeschriftungsSymbol"/>): the handle of the labelled
    /// entity and the label text, stored with the label's block reference in the drawing.
    /// </summary>
    [CadEntityRegistration("BeschriftungsEntity", "Beschriftung")]
    public class BeschriftungsEntity : CadEntity
    {
        /// <summary>Kept as text, so that it is written with the entity's XML.</summary>
        public string BeschrifteteEntityHandle { get; set; }

        public string BeschriftungsText { get; set; }
    }
}
