namespace Talrovel.Common.XmlSerialization.Serializer
{
    using System;
    using System.Xml;
    using System.Xml.Schema;

    /// <summary>
    /// Verwaltet die Serialisierung und die Erstellung eines <see cref="XmlSchemaObject"/> für einen konkreten c#-Typen.
    /// </summary>
    interface IXmlObjectSerializer
    {
        /// <summary>
        /// Prüft, ob diese Serialisierungsklasse den übergebenen Typ serialisieren und ein Schemaobjekt dafür erstellen
        /// kann.
        /// </summary>
        bool CanHandleType(Type type, bool isListElement);

        /// <summary>
        /// Erstellt ein entsprechendes <see cref="XmlSchemaObject"/> für  diesen Typ und übergibt es an Hand des
        /// übergebenen <paramref name="xmlSchema"/>.
        /// </summary>
        /// <param name="name">Name des Schemaobjektes</param>
        /// <param name="xmlSchema">Xml-Schema-Objekt, welches die Schemaelemente verwaltet.</param>
        XmlSchemaAnnotated CreateSchemaObject(string name, Type type, XmlSchema xmlSchema);

        /// <summary>
        /// Serialisiert das übergebene Objekt mit dem übergebenen Namen /&amp; Typen.
        /// </summary>
        /// <param name="name">Name des Objektes im Xml.</param>
        /// <param name="o">Das zu serialisierende Objekt/Wert</param>
        /// <param name="parent">übergeordneter XmlNode</param>
        /// <param name="type">C#-Typ des Objektes.</param>
        /// <returns>Den erstellten, serialisierten XmlNode</returns>
        XmlNode SerializeObject(string name, object o, XmlNode parent, Type type);

        /// <summary>
        /// Serialisiert aus dem übergebenen XmlNode ein geschachteltes Objekt des im <paramref name="targetType"/>
        /// hinterlegten Typen.
        /// </summary>
        /// <param name="name">Name des Objektes im Xml.</param>
        /// <param name="xmlNode">Das zu Deserialisierende Knoten.</param>
        /// <param name="targetType">Typ des aus diesem Knoten wieder herzustellenden Objektes.</param>
        object DeserializeObject(string name, XmlNode xmlNode, Type targetType);
    }
}
