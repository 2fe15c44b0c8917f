using System.Xml.Serialization;
using Talrovel.Utils.FacetedSearch.Facets;

namespace Talrovel.Utils.FacetedSearch.Persistance
{
    /// <summary>
    /// The file read by <see cref="FacetedSearch.LoadFromFile"/>: named configurations, each a list of facets, e.g.
    /// &lt;facetedSearch&gt;&lt;configuration name="17"&gt;&lt;facet type="String" displayName="Hersteller" expression="Hersteller" /&gt;...
    /// </summary>
    [XmlRoot("facetedSearch", Namespace = "", IsNullable = false)]
    public class facetedSearch
    {
        [XmlElement("configuration")]
        public configuration[] configuration { get; set; }
    }

    public class configuration
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlElement("facet")]
        public facet[] facet { get; set; }
    }

    /// <summary>One facet: its type (String, IntRange or DoubleRange), the name shown, the property path and, for ranges, the step.</summary>
    public class facet
    {
        [XmlAttribute]
        public string type { get; set; }

        [XmlAttribute]
        public string displayName { get; set; }

        [XmlAttribute]
        public string expression { get; set; }

        [XmlAttribute]
        public double step { get; set; }

        internal FacetBase CreateFacet()
        {
            FacetBase result;
            switch (type)
            {
                case "IntRange":
                    result = new IntRangeFacet { Step = (int)step };
                    break;
                case "DoubleRange":
                    result = new DoubleRangeFacet { Step = step };
                    break;
                default:
                    result = new StringFacet();
                    break;
            }
            result.DisplayName = displayName;
            result.Expression = expression;
            return result;
        }
    }
}
