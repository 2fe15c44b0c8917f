using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;

using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Entities.Building
{
    /// <summary>
    /// The reference point of a storey: a marker placed inside a storey frame (EtagenEntity), to which
    /// the plans of the storeys are aligned. The storey takes its reference point from it.
    /// </summary>
    [CadEntityRegistration("Referenzpunkt", "Referenzpunkt", EtagenEntity.DefaultLayer)]
    public class ReferencePointEntity : CadEntity
    {
        /// <summary>
        /// The centre of the reference point symbol.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public Point3d CenterPoint => ((CadBlockReference)GetCadObject()).CenterPoint;

        /// <summary>
        /// The storey frame this reference point lies in.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public EtagenEntity Etage => GetParentEntities<EtagenEntity>().First();

        public override ICadSymbol CreateSymbol()
        {
            return new ReferencePointSymbol();
        }
    }
}
