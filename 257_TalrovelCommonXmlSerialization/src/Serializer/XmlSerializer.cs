/*
 * Maps .NET types to XML by dispatching to an ordered list of per-type serializers, and rebuilds
 * objects through a public constructor whose parameter names match the XML content. For schema
 * creation, serialization and value reading, the first registered serializer whose CanHandleType
 * accepts the type does the work, so registration order sets priority. DeserializeObject resolves
 * the runtime type from xsi:type, picks a constructor, then calls DeserializeValue once per
 * parameter, which goes through the same serializer list. Every created schema object is reported
 * through SchemaObjectCreated.
 */
using Talrovel.Common.XmlSerialization.Serializer.DomainTypes;
using Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Geometrie;
using Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Hydraulic;
using Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;

namespace Talrovel.Common.XmlSerialization.Serializer
{
    internal class XmlSerializer : IXmlSerializer
    {
        /// <summary>
        /// Raised after every schema object CreateSchemaObject builds, with the name, its type, the
        /// enclosing type and the schema, so listeners can adjust or record it.
        /// </summary>
        public event EventHandler<CreateXmlSchemaObjectEventArgs> SchemaObjectCreated;

        /// <summary>
        /// Checked front to back on every lookup; a serializer further down is only used for types
        /// none of the earlier ones accept, so a new one must come before any broader serializer
        /// that would claim its type.
        /// </summary>
        private readonly List<IXmlObjectSerializer> _factories = new List<IXmlObjectSerializer>();
        /// <summary>
        /// Attribute names left out of constructor matching, since type hints written on an element
        /// are not constructor arguments.
        /// </summary>
        private string[] attributesToIgnore = new string[] { "xmlns:xsi", "xsi:type" };

        public XmlSerializer(Type[] types)
        {
            // The four basic types are appended so xsi:type values naming them can be resolved
            // too.
            Type[] basicTypes = new Type[] { typeof(string), typeof(int), typeof(double), typeof(bool) };
            Types = types.Concat(basicTypes).ToArray();
            _factories.Add(new TypeSerializer(this));
            _factories.Add(new NullableSerializer(this));
            _factories.Add(new StringSerializer(this));
            _factories.Add(new DirctionarySerializer(this));
            _factories.Add(new ArraySerializer(this));
            _factories.Add(new PrimitiveSerializer());
            _factories.Add(new EnumSerializer());
            _factories.Add(new SimpleTypeSerializer());
            _factories.Add(new ReferenceTypeSerialzer(this));
            _factories.Add(new DateTimeSerializer());
            _factories.Add(new TimeSpanSerializer());
            _factories.Add(new Talrovel.Common.Domaintypes.EnergieTypeSerializer());
            _factories.Add(new Talrovel.Common.Domaintypes.LeistungTypeSerializer());
            _factories.Add(new Talrovel.Common.Domaintypes.MasseTypeSerializer());

            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.VerhältnisTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.WasserhärteTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.RegenspendeTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Geometrie.DurchmesserTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Geometrie.FlächeTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Geometrie.LängeTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Geometrie.VolumenTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Geometrie.WinkelTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Hydraulic.DynamischeViskositätTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Hydraulic.KinematischeViskositätTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Hydraulic.KvWertTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Hydraulic.MassenstromTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Hydraulic.RohrreibungszahlTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Hydraulic.RWertTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Hydraulic.StrömungsGeschwindigkeitTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Hydraulic.VolumenstromTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Hydraulic.ZetaWertTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik.DichteTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik.DruckTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik.DruckVerlustTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik.SpezifischeWärmekapazitätTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik.TemperaturTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik.TemperaturDifferenzTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik.WärmeausdehnungskoeffizientTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik.WärmeDurchgungskoeffizientRohrTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik.WärmeleitfähigkeitTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik.WärmeübertragungskoeffizientTypeSerializer());
            _factories.Add(new Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik.WärmeübertragungswiderstandTypeSerializer());



        }
        /// <summary>
        /// Known types for xsi:type lookup; matched by simple Name, so two types with the same name
        /// in different namespaces make Single throw.
        /// </summary>
        public Type[] Types { get; }

        public XmlSchemaAnnotated CreateSchemaObject(string name, Type type, Type parentType, XmlSchema xmlSchema, bool isListElement)
        {
            foreach (IXmlObjectSerializer factory in _factories)
            {
                if (factory.CanHandleType(type, isListElement))
                {
                    XmlSchemaAnnotated xsdObj = factory.CreateSchemaObject(name, type, xmlSchema);
                    SchemaObjectCreated?.Invoke(this, new CreateXmlSchemaObjectEventArgs(name, type, parentType, xsdObj, xmlSchema));
                    return xsdObj;
                }
            }
            // No serializer accepted the type; unlike DeserializeValue, schema creation fails here
            // instead of yielding null.
            throw new SerializerException("Es konnte keine passende Factory für den Typ '" + type.Name + "' gefunden werden.");
        }

        public object DeserializeObject(XmlNode xmlNode, Type type)
        {
            Type runtimeType = type;

            // An xsi:type attribute overrides the declared type, so a member declared as a base
            // type can hold a derived instance; the name must match exactly one entry of Types.
            if (xmlNode.Attributes["xsi:type"] != null)
            {
                runtimeType = Types.Single(t => t.Name == xmlNode.Attributes["xsi:type"].Value);
            }


            // Collects the names present in the XML: child element names plus attribute names,
            // minus the type hints. Example: an element with attribute druck and child element
            // laenge yields [laenge, druck].
            string[] sourceValues = xmlNode.ChildNodes.OfType<XmlElement>().Select(c => c.Name)
                .Concat(xmlNode.Attributes.OfType<XmlAttribute>().Select(a => a.Name).Where(s => attributesToIgnore.Contains(s) == false))
                .ToArray();
            ConstructorInfo serializationConstructor = GetSerializationConstructor(runtimeType, sourceValues);

            ParameterInfo[] parameterInfos = serializationConstructor.GetParameters();
            List<object> parameterValues = new List<object>();
            foreach (ParameterInfo parameterInfo in parameterInfos)
            {
                // A parameter with a same-named child element, ignoring case, reads from that
                // element; otherwise the current node is passed, so attribute-based serializers
                // such as the domain type ones find the value among its attributes. Two such
                // children make SingleOrDefault throw.
                XmlNode node = xmlNode.ChildNodes.OfType<XmlElement>().SingleOrDefault(a => string.Compare(a.Name, parameterInfo.Name, true) == 0) ?? xmlNode;
                parameterValues.Add(DeserializeValue(parameterInfo.Name, node, parameterInfo.ParameterType));
            }

            return serializationConstructor.Invoke(parameterValues.ToArray());
        }

        public XmlNode SerializeObject(string name, object o, XmlNode xmlNode, bool  isListElement, Type type)
        {
            // Looked up outside the try block, so a missing serializer surfaces as its own
            // SerializerException rather than being wrapped.
            IXmlObjectSerializer factory = GetSchemFactory(type, isListElement);
            try
            {
                return factory.SerializeObject(name, o, xmlNode, type);
            }
            catch (Exception ex)
            {
                // Wraps any failure with the member name and serializer class, keeping the
                // original as inner exception.
                throw new SerializerException("Das Objekt mit dem Namen '" + name + "' konnte nicht mit dem Serializer '" + factory.GetType().Name + "' serialisiert werden.", ex);
            }
        }

        public IXmlObjectSerializer GetSchemFactory(Type type, bool isListElement)
        {
            foreach (IXmlObjectSerializer factory in _factories)
            {
                if (factory.CanHandleType(type, isListElement))
                {
                    return factory;
                }
            }
            throw new SerializerException("Es konte keine passende Factory für den Typ '" + type.Name + "' gefunden werden.");
        }

        internal object DeserializeValue(string name, XmlNode xmlNode, Type type)
        {
            foreach (IXmlObjectSerializer factory in _factories)
            {
                // isListElement is always false here, so serializers that only accept list
                // elements are never chosen when reading values.
                if (factory.CanHandleType(type, false))
                {
                    return factory.DeserializeObject(name, xmlNode, type);
                }
            }
            // No matching serializer yields null, which is then passed to the constructor as that
            // argument.
            return null;
        }

        private ConstructorInfo CheckConstructor(ConstructorInfo constructorInfo)
        {
            Type type = constructorInfo.DeclaringType;
            PropertyInfo[] properties = type.GetProperties();
            // Every parameter needs a public property of the same name, ignoring case, and of
            // exactly the same type; otherwise an exception is thrown instead of another
            // constructor being tried.
            if (constructorInfo.GetParameters().All(p => properties.Any(prop => string.Compare(prop.Name, p.Name, true) == 0 && prop.PropertyType == p.ParameterType)) == false)
                throw new SerializerException("Die Parameter des Types '" + type.FullName + "' passen nicht zu den Konstruktoren.");
            return constructorInfo;
        }

        private ConstructorInfo GetSerializationConstructor(Type type, string[] sourceValues)
        {
            ConstructorInfo[] constructors = type.GetConstructors();
            // Stage one: a constructor taking exactly the names found in the XML, ignoring case.
            // It is only used when it is the single such constructor; with several, stage two
            // decides.
            ConstructorInfo[] matches = constructors.Where(c => c.GetParameters().Length == sourceValues.Length && c.GetParameters().All(p => sourceValues.Any(prop => string.Compare(prop, p.Name, true) == 0))).ToArray();
            if (matches.Length == 1)
                return CheckConstructor(matches.First());

            // Stage two: any constructor whose parameters are all present, most first. With
            // names {a, b, c} and constructors (a, b), (a) and (a, b, d), no constructor has three
            // parameters, so this picks (a, b). A parameterless constructor passes with length zero
            // and is only chosen when no other one matches.
            matches = constructors.Where(c => c.GetParameters().All(p => sourceValues.Any(prop => string.Compare(prop, p.Name, true) == 0)))
                .OrderByDescending(c => c.GetParameters().Length).ToArray();

            if (matches.Length != 0)
                return CheckConstructor(matches.First());

            PropertyInfo[] properties = type.GetProperties();
            // Stage three ignores the XML names and takes the first constructor whose parameters
            // match all public properties one to one by name and type.
            matches = constructors.Where(c => c.GetParameters().Length == properties.Length && c.GetParameters().All(p => properties.Any(prop => string.Compare(prop.Name, p.Name, true) == 0 && prop.PropertyType == p.ParameterType))).ToArray();
            if (matches.Length != 0)
                return CheckConstructor(matches.First());



            throw new SerializerException("Es wurde kein passender Konstruktor zum deserialisieren des Types '" + type.Name + "' gefunden.");
        }
    }
}
