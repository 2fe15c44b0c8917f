/*
 * The mapping file of UpwMapProcessor: for a network of the symbol set sourceId, which symbol and
 * connection ids of the symbol set targetId each symbol and connection becomes.
 */
using System;
using System.Xml.Serialization;

namespace Talrovel.Api.Upw.Mapping
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://schemas.example/UpwMap.xsd")]
    [XmlRoot(Namespace = "http://schemas.example/UpwMap.xsd", IsNullable = false)]
    public class upwmap
    {
        [XmlElement("componentmapping")]
        public componentmapping[] componentmapping { get; set; }

        [XmlAttribute]
        public string sourceId { get; set; }

        [XmlAttribute]
        public string targetId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.example/UpwMap.xsd")]
    public class componentmapping
    {
        [XmlElement("connectionmapping")]
        public connectionmapping[] connectionmapping { get; set; }

        [XmlAttribute]
        public string sourceId { get; set; }

        /// <summary>Target symbol id; without it the symbol keeps its id.</summary>
        [XmlAttribute]
        public string targetId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.example/UpwMap.xsd")]
    public class connectionmapping
    {
        [XmlAttribute]
        public string sourceId { get; set; }

        [XmlAttribute]
        public string targetId { get; set; }
    }
}
