namespace Talrovel.Core.BauteilLibrary.Persistence
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class TextBox : GraphicElement
    {
        public TextBox()
        {
        }

        #region Properties

        [System.Xml.Serialization.XmlAttribute]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public decimal X { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public decimal Y { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public decimal Z { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public decimal Width { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public decimal Height { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public decimal Rx { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public decimal Ry { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public decimal Rz { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string Text { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public VertTextAlign VertTextAlign { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public HorzTextAlign HorzTextAlign { get; set; }

        #endregion
    }
}
