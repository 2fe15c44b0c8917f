using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Talrovel.Material.ProductSet.Persistence
{
    [Serializable]
    [GeneratedCode("xsd", "4.8.4084.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://vendor.example/ProductSet.xsd")]
    [XmlRoot(Namespace = "http://vendor.example/ProductSet.xsd", IsNullable = false)]
    public class productSets
    {
        [XmlElementAttribute("productSet")] public productSet[] productSet { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.4084.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://vendor.example/ProductSet.xsd")]
    public class productSet : articleLink
    {
        [XmlArrayItem(IsNullable = false)] public productSetPart[] productSetParts { get; set; }

        [XmlArrayItem(IsNullable = false)]
        public equalityProductSetCondition[] equalityProductSetConditions
        {
            get;
            set;
        }

        [XmlAttributeAttribute] public string name { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.4084.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://vendor.example/ProductSet.xsd")]
    public class productSetPart : articleLink
    {
        [XmlAttributeAttribute] public string name { get; set; }
    }

    [Serializable]
    [XmlInclude(typeof(productSet))]
    [XmlInclude(typeof(productSetPart))]
    [GeneratedCode("xsd", "4.8.4084.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://vendor.example/ProductSet.xsd")]
    public class articleLink
    {
        [XmlAttributeAttribute] public string manufacturerId { get; set; }

        [XmlAttributeAttribute] public string articleNumber { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.4084.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://vendor.example/ProductSet.xsd")]
    public class equalityProductSetCondition
    {
        [XmlAttributeAttribute] public string fieldName { get; set; }
    }
}
