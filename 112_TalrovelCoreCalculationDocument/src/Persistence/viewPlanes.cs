using System;
using System.Xml.Serialization;

namespace Talrovel.Core.Calculation.Document.Persistence
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://talrovel.net/ViewPlane.xsd", IsNullable = false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://talrovel.net/ViewPlane.xsd")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class planes
    {
        #region Fields

        private plane[] planeField;

        #endregion // Fields

        #region XmlSerialization

        [System.Xml.Serialization.XmlElementAttribute("plane")]
        public plane[] plane
        {
            get
            {
                return this.planeField;
            }
            set
            {
                this.planeField = value;
            }
        }
        #endregion
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://talrovel.net/ViewPlane.xsd")]
    public class plane
    {
        #region Fields

        private string nameField;

        private double heightField;

        #endregion // Fields

        #region XmlSerialization

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }
        #endregion
    }
}
