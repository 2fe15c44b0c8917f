/*
 * Base for pipe-network entities that carry a label provider, shown in the property grid as a
 * read-only but expandable object. The constructor creates a provider at once, and the setter
 * points each assigned provider back at this entity, so the provider knows which entity it labels.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Talrovel.Core.EntityModel.Beschriftung;

namespace Talrovel.Core.EntityModel.Pipework.Entities
{
    public abstract class BeschriftbaresEntity : RohrnetzBaseEntity, IBeschriftbareEntity
    {
        #region Fields

        private BeschriftungsProvider _beschriftung;

        #endregion

        #region Properties

        [ReadOnly(true)]
        [Description("Aufklappen, um Beschriftungs Einstellungen zu bearbeiten...")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BeschriftungsProvider Beschriftung
        {
            get { return _beschriftung; }
            set
            {
                _beschriftung = value;
                // Assigning null throws here, because the back-reference is written on the new
                // value.
                _beschriftung.BeschrifteteEntity = this;
            }
        }

        #endregion

        #region Constructor

        protected BeschriftbaresEntity()
        {
            Beschriftung = new BeschriftungsProvider();
        }

        #endregion
    }
}
