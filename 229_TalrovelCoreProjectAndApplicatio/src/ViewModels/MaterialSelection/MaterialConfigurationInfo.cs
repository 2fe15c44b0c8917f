using Talrovel.Common.Installation;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.MaterialSelection
{
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public class MaterialConfigurationInfo
    {

        private MaterialConfigurationInfoDefaults defaultsField;

        private MaterialConfigurationInfoLine[] linesField;

        public MaterialConfigurationInfoDefaults Defaults
        {
            get
            { 
                return this.defaultsField;
            }
            set
            {
                this.defaultsField = value;
            }
        }

        [XmlArrayItemAttribute("Line", IsNullable=false)]
        public MaterialConfigurationInfoLine[] Lines
        {
            get
            {
                return this.linesField;
            }
            set
            {
                this.linesField = value;
            }
        }

        public override string ToString()
        {
            return string.Join(", ", Lines.Select(l => l.Label + ": " + l.Text));
        }

        public Derivat GetDefaultDerivatAndOptionId(string gewerkId, out string optionId)
        {
            switch (gewerkId)
            {
                case "TW":
                    return ExtractDerivatAndOptionIds(Defaults.TW, out optionId);
                case "HZ":
                    return ExtractDerivatAndOptionIds(Defaults.HZ, out optionId);
                case "AW":
                    return ExtractDerivatAndOptionIds(Defaults.AW, out optionId);
                case "HH":
                    return ExtractDerivatAndOptionIds(Defaults.HH, out optionId);
                default:
                    throw new NotImplementedException("GetDefaultDerivatAndOptionId: das Gewerk '" + gewerkId + "' wird noch nicht unterstützt.");
            }
        }

        private Derivat ExtractDerivatAndOptionIds(MaterialConfigId configId, out string optionId)
        {
            switch (configId)
            {
                case MaterialConfigId.DEN_talrovel:
                    optionId = "talrovel";
                    return new Derivat("DE-N");
                case MaterialConfigId.DEK_telviro:
                    optionId = "telviro";
                    return new Derivat("DE-K");
                case MaterialConfigId.DEG_weltavia:
                    optionId = "weltavia";
                    return new Derivat("DE-G");
                case MaterialConfigId.CHN_talrovel:
                    optionId = "talrovel";
                    return new Derivat("CH-N");
                case MaterialConfigId.DEX_talrovel:
                    optionId = "talrovel";
                    return new Derivat("DE-X");
                default:
                    throw new NotImplementedException($"{nameof(ExtractDerivatAndOptionIds)}: die Materialkonfiguration '{configId}' wird noch nicht unterstützt.");
            }
        }

    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class MaterialConfigurationInfoDefaults
    {

        private MaterialConfigId twField;

        private MaterialConfigId hzField;

        private MaterialConfigId awField;

        private MaterialConfigId hhField;

        public MaterialConfigId TW
        {
            get
            {
                return this.twField;
            }
            set
            {
                this.twField = value;
            }
        }

        public MaterialConfigId HZ
        {
            get
            {
                return this.hzField;
            }
            set
            {
                this.hzField = value;
            }
        }

        public MaterialConfigId AW
        {
            get
            {
                return this.awField;
            }
            set
            {
                this.awField = value;
            }
        }

        public MaterialConfigId HH
        {
            get
            {
                return this.hhField;
            }
            set
            {
                this.hhField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class MaterialConfigurationInfoLine
    {
        private string labelField;

        private string textField;

        public string Label
        {
            get
            {
                return labelField;
            }
            set
            {
                labelField = value;
            }
        }

        public string Text
        {
            get
            {
                return textField;
            }
            set
            {
                textField = value;
            }
        }

        public string LabelWithColon => !string.IsNullOrEmpty(Label) ? (Label.EndsWith(":") ? Label : Label + ":") : "";
    }
}
