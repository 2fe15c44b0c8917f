/*
 * XML settings file with a Settings root and one OptionId element.
 */
using System.Xml.Serialization;

namespace Talrovel.Studio.HeizlastProvider.Settings
{
    [XmlRoot("Settings")]
    public class Settings
    {
        [XmlElement("OptionId")]
        public string OptionId { get; set; }
    }
}
