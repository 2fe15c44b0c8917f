/*
 * Holds the shared data of a drainage area: a unique name, a fixed and a drawn area, a handle and
 * a runoff coefficient id. ToString returns the name.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

using System.Xml.Serialization;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    [System.Serializable]

    public abstract class Entwässerungsfläche
    {
        public string EindeutigeBezeichnung { get; set; }

        [XmlIgnore]
        public Fläche? Fläche => FestgelegteFläche ?? GezeichneteFläche;

        [XmlElement(ElementName = "Fläche")]
        public Fläche? FestgelegteFläche { get; set; }

        public Fläche? GezeichneteFläche { get; set; }

        public string Handle { get; set; }

        public string AbflussBeiwertId { get; set; }

        public override string ToString()

        {
            return EindeutigeBezeichnung;
        }
    }
}
