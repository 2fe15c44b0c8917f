namespace Talrovel.Common.XmlSerialization.Serializer
{
    using System;
    using System.Xml;
    using System.Xml.Schema;

    /// <summary>
    /// Interface für Xml-Serialisierungsklassen.
    /// 
    /// Siehe auch Facadepattern.
    /// </summary>
    interface IXmlSerializer
    {
        /// <summary>
        /// Erstellt das  zur Serialisierung des Objektes von diesem Typ benötigte <see cref="XmlSchemaObject"/>.
        /// </summary>
        /// <param name="name">Wert des Schema-NameAttributes.</param>
        /// <param name="type">Type des zu Serialisierenden c#-Typen.</param>
        /// <param name="xmlSchema">Das <see cref="XmlSchema"/>-Objekt, das die Schemaelemente enthält.</param>
        /// <param name="parentType">Der Typ  im Serialisierungsbaum.</param>
        /// <param name="isListElement"> Wenn <see langword="true"/>, so ist der anzulegende Knoten Teil einer Element-
        /// Sammlung. Andernfalls ist dieser Knoten entweder ein  Feld, eine Eigenschaft oder das Wurzelelement.</param>
        /// <returns>Das erzeugte <see cref="XmlSchemaElement"/>.</returns>
        XmlSchemaAnnotated CreateSchemaObject(string name, Type type, Type parentType,
                                              XmlSchema xmlSchema, bool isListElement);

        /// <summary>
        /// Serialisiert das Objekt <paramref name="v"/> zum übergebenen XmlNode.
        /// </summary>
        /// <param name="name">Name des Elementes oder des Xml-Attributes.</param>
        /// <param name="v">Das zu serialisierende Objekt.</param>
        /// <param name="xmlNode">Das Xml-Elementen-Objekt an dem das erzeugte Element angehängt wird.</param>
        /// <param name="isListElement"><see langword="true"/>: dieses Element ist ein Teil eines geschachtelten
        /// Objektes (zb. ein Element aus einer Enumeration).</param>
        /// <param name="type">C#-Type des Knotens.</param>
        XmlNode SerializeObject(string name, object v, XmlNode xmlNode, bool isListElement, Type type);

        /// <summary>
        /// Erstellt aus dem Xml-Element das C#-Objekt.
        /// </summary>
        /// <param name="xmlNode">Das Quell-Xml-Objekt.</param>
        /// <param name="type">Das Ziel C#-Objekt.</param>
        /// <returns>Das wiederhergestellte Objekt.</returns>
        object DeserializeObject(XmlNode xmlNode, Type type);
        /// <summary>
        /// Ermittelt die angemessene Serialisierungsstrategie für den übergebenen C#-Typen.
        /// </summary>
        /// <param name="type"><see cref="Type"/> dessen Serialisierungsart man ermitteln will.</param>
        /// <returns>Ein  <see cref="IXmlObjectSerializer"/>-Objekt,  das in der Lage ist, Objekte dieses Typens zu
        /// serialisieren.</returns>
        IXmlObjectSerializer GetSchemFactory(Type type, bool isListElement);

        /// <summary>
        /// Die C#-Typen, die serialisiert werden können.
        /// </summary>
        Type[] Types { get; }
    }
}
