/*
 * Wraps one shared ObjectSerializer to turn CalculationResult objects into XmlDocument instances
 * and files and back, and to write a schema file for them. The constructor builds the serializer
 * once from the result assembly's serializable types, and every call reuses it. While a schema is
 * being generated, a subscribed handler finds the property behind each schema object. If that
 * property carries ValueDescription, the handler attaches an appinfo annotation holding its
 * description, unit and formats.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Common.XmlSerialization;

namespace Talrovel.Api.Hydraulic
{
  public class CalculationResultSerializer
  {
    private readonly ObjectSerializer _objectSerializer;

    public CalculationResultSerializer()
    {
      // The serializer gets only the public types of the assembly that defines CalculationResult
      // that carry SerializableAttribute, including through inheritance.
      var serializableTypes =
        typeof (CalculationResult).Assembly.GetExportedTypes().Where(t => t.GetCustomAttributes(typeof (SerializableAttribute), true).Any()).ToArray();
      _objectSerializer = new ObjectSerializer(serializableTypes);
      // The handler is attached here, before any call, so it is already in place when
      // WriteSchemaFile runs.
      _objectSerializer.SchemaObjectCreated += _objectSerializer_SchemaObjectCreated;
    }

    public CalculationResult Deserialize(XmlDocument xmlDocument)
    {
      return _objectSerializer.DeserializeXmlDocumentObject<CalculationResult>(xmlDocument);
    }

    public CalculationResult Deserialize(string filename)
    {
      var xmlDocument = new XmlDocument();
      // With no resolver, loading does not fetch external resources such as DTDs that the file
      // refers to.
      xmlDocument.XmlResolver = null;
      xmlDocument.Load(filename);
      return Deserialize(xmlDocument);
    }

    public XmlDocument Serialize(CalculationResult calculationResult)
    {
      return _objectSerializer.SerializeObjectToXmlDocument(calculationResult);
    }

    public void Serialize(CalculationResult calculationResult, string filename)
    {
      var xmlDocument = Serialize(calculationResult);
      xmlDocument.Save(filename);
    }

    public void WriteSchemaFile(string filename)
    {
      _objectSerializer.WriteSchemaFile(filename, "5.0", typeof (CalculationResult), null);
    }

    private void _objectSerializer_SchemaObjectCreated(object sender, CreateXmlSchemaObjectEventArgs e)
    {
      // A schema object keeps its schema unchanged if it has no parent type, has no public
      // property of that name, or its property lacks ValueDescription.
      if (e.ParentType == null)
        return;

      PropertyInfo propertyInfo = e.ParentType.GetProperty(e.Name);
      if (propertyInfo == null)
        return;

      Attribute attribute = propertyInfo.GetCustomAttribute(typeof (ValueDescription));
      if (attribute == null)
        return;

      XmlSchemaAnnotation xmlSchemaAnnotation = new XmlSchemaAnnotation();
      xmlSchemaAnnotation.Items.Add(new XmlSchemaAppInfo { Markup = CreateValueDescriptionNode((ValueDescription)attribute) });
      // This replaces any annotation already set on the schema object.
      e.XmlSchemaAnnotated.Annotation = xmlSchemaAnnotation;
    }

    private XmlNode[] CreateValueDescriptionNode(ValueDescription atr)
    {
      XmlDocument doc = new XmlDocument();
      XmlElement elem = doc.CreateElement("ValueDescription");

      System.Xml.XmlAttribute attrNameAttribute = doc.CreateAttribute("Description");
      attrNameAttribute.Value = atr.Description;
      elem.Attributes.Append(attrNameAttribute);

      System.Xml.XmlAttribute attrUnitAttribute = doc.CreateAttribute("Unit");
      attrUnitAttribute.Value = atr.Unit;
      elem.Attributes.Append(attrUnitAttribute);

      System.Xml.XmlAttribute attrValueFormatAttribute = doc.CreateAttribute("ValueFormat");
      attrValueFormatAttribute.Value = atr.ValueFormat;
      elem.Attributes.Append(attrValueFormatAttribute);

      System.Xml.XmlAttribute attrFullFormatAttribute = doc.CreateAttribute("Fullformat");
      attrFullFormatAttribute.Value = atr.Fullformat;
      elem.Attributes.Append(attrFullFormatAttribute);

      // The single element becomes the only markup node of the appinfo.
      return new[] { elem };
    }
  }
}
