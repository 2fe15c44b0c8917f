/*
 * Maps translation lists to XML: a translations root with repeated translation elements, each
 * holding id and text child elements. XmlSerializer builds them through the public parameterless
 * constructors.
 */
using System;
using System.Xml.Serialization;

namespace Talrovel.Material.Articles.Model
{
    [Serializable]
    [XmlRoot("translations")]
    public class TranslationsRoot
    {
        public TranslationsRoot()
        {
        }

        [XmlElement("translation")]
        public Translation[] Translations { get; set; }
    }

    [Serializable]
    public class Translation
    {
        public Translation()
        {
        }

        [XmlElement("id")]
        public string Id { get; set; }

        [XmlElement("text")]
        public string Text { get; set; }
    }
}
