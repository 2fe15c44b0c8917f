using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.MaterialSelection
{
    /// <summary>
    /// The material configurations a trade's default can name (MaterialConfigurationInfo.xsd):
    /// derivative without its '-' and the options id.
    /// </summary>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute]
    [XmlTypeAttribute(AnonymousType=true)]
    public enum MaterialConfigId
    {
        DEN_talrovel,
        DEK_telviro,
        DEG_weltavia,
        CHN_talrovel,
        DEX_talrovel,
    }
}
