namespace Talrovel.Common.PinkPersistence.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using Talrovel.Common.PinkPersistence.Helper;
    using System.Linq;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class pinkData {
        
        private string idField;
        
        private string typeField;
        
        private string nameField;

        private bool ignoreField;

        private string defaultValueField;

        public class TypeInformation
        {
            /// <summary>
            /// contains for example: Primitive or TurboModule.Model.Coding.CodeCategory
            /// </summary>
            public string Name { get; }

            /// <summary>
            /// contains for example: mscorlib or TurboModule.Model.Coding
            /// </summary>
            public string Assembly { get; }

            public TypeInformation(string name, string assembly)
            {
                this.Assembly = assembly;
                this.Name = name;
            }

            public override int GetHashCode()
            {
                int result = 0;

                if (!string.IsNullOrEmpty(this.Name))
                {
                    result ^= this.Name.GetHashCode();
                }

                if (!string.IsNullOrEmpty(this.Assembly))
                {
                    result ^= this.Assembly.GetHashCode();
                }

                return result;
            }

            public override bool Equals(object obj)
            {
                var other = obj as TypeInformation;
                if (other == null)
                {
                    return false;
                }

                return other.Assembly == this.Assembly
                        && other.Name == this.Name;
            }

            public static bool operator ==(TypeInformation a, TypeInformation b)
            {
                // If both are null, or both are same instance, return true.
                if (ReferenceEquals(a, b))
                {
                    return true;
                }

                // If one is null, but not both, return false.
                if ((object)a == null || (object)b == null)
                {
                    return false;
                }

                return a.Equals(b);
            }

            public static bool operator !=(TypeInformation a, TypeInformation b)
            {
                return !(a == b);
            }
        }

        /// <summary>
        /// splits the type attribute into since version 4.53.0 a assemly name and a class name
        /// </summary>
        public TypeInformation GetTypeInformation()
        {
            if (string.IsNullOrEmpty(this.type))
            {
                return null;
            }

            var splittedType = SplitTopLevel(this.type);
            return new TypeInformation(splittedType[0], splittedType.Length > 1 ? splittedType[1] : null);
        }

        private static string[] SplitTopLevel(string value)
        {
            var parts = new List<string>();
            int depth = 0;
            int start = 0;
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '[')
                {
                    depth++;
                }
                else if (value[i] == ']')
                {
                    depth--;
                }
                else if (value[i] == ',' && depth == 0)
                {
                    parts.Add(value.Substring(start, i - start));
                    start = i + 1;
                }
            }

            parts.Add(value.Substring(start));
            return parts.ToArray();
        }

        public override int GetHashCode()
        {
            var typeInformation = this.GetTypeInformation();

            int result = this.ignore.GetHashCode();
            if (!string.IsNullOrEmpty(this.id))
            {
                result ^= this.id.GetHashCode();
            }

            if (!string.IsNullOrEmpty(this.name))
            {
                result ^= this.name.GetHashCode();
            }

            if (!string.IsNullOrEmpty(this.defaultValue))
            {
                result ^= this.defaultValue.GetHashCode();
            }

            if (typeInformation != null)
            {
                result ^= typeInformation.GetHashCode();
            }

            return result;
        }

        public override bool Equals(object obj)
        {
            var other = obj as pinkData;
            if (other == null)
            {
                return false;
            }

            return other.id == this.id
                    && other.name == this.name
                    && other.GetTypeInformation() == this.GetTypeInformation()
                    && other.defaultValue == this.defaultValue
                    && other.ignore == this.ignore;
        }

        public static bool operator ==(pinkData a, pinkData b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if ((object)a == null || (object)b == null)
            {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator !=(pinkData a, pinkData b)
        {
            return !(a == b);
        }

        public pinkData() {
            this.ignoreField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ignore {
            get {
                return this.ignoreField;
            }
            set {
                this.ignoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string defaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
    }

    /// <summary>
    /// CAUTION: Inconsistent pinkmap leads to unusable application.
    /// PinkMap holds the mapping information for the types.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PinkMap
    {
        private pinkType[] typesField;

        private System.Lazy<Dictionary<System.Type, pinkType>> Type2PinkMappings { get; }

        private System.Lazy<Dictionary<string, System.Type>> Pink2TypeMappings { get; }

        public PinkMap()
        {
            this.Type2PinkMappings = new System.Lazy<Dictionary<Type, pinkType>>(this.ComputeType2PinkMappings);
            this.Pink2TypeMappings = new System.Lazy<Dictionary<string, Type>>(this.ComputePink2TypeMappings);
        }

        private Dictionary<Type, pinkType> ComputeType2PinkMappings()
        {
            var returnDict = new Dictionary<Type, pinkType>();
            foreach (var pinkType in this.types)
            {
                var type = TypeResover.GetTypeFromAnyAssemblyVersion(pinkType.type);
                if (type != null)
                {
                    pinkType existingType;
                    if (returnDict.TryGetValue(type, out existingType))
                    {
                        throw new Exceptions.PinkPersistanceException(
                                string.Format(
                                    "Doppelte Registrierung: für Typ '{0}' wurde bereits '{1}' registriert. Neuer Wert: '{2}'",
                                    type,
                                    existingType,
                                    pinkType));
                    }

                    returnDict.Add(type, pinkType);
                }
            }

            return returnDict;
        }

        private Dictionary<string, Type> ComputePink2TypeMappings()
        {
            var tc = (from pinkType in types
                        let type = TypeResover.GetTypeFromAnyAssemblyVersion(pinkType.type)
                        select new { pinkType, t = type })
                                    .Where(a => a.t != null)
                                    .Select(a => new { a.pinkType.name, a.t })
                                    .ToArray();

            var returnDict = new Dictionary<string, Type>();
            foreach (var elem in tc)
            {
                Type existingType;
                if (returnDict.TryGetValue(elem.name, out existingType))
                {
                    throw new ArgumentException($"ComputePink2TypeMappings: doppelter Typ: '{elem.name}': 1:'{existingType}' 2:'{elem.t}'");
                }

                returnDict.Add(elem.name, elem.t);
            }

            return returnDict;
        }

        public void WriteToFile(string filename)
        {
            var ser = new System.Xml.Serialization.XmlSerializer(typeof(PinkMap));

            using (System.IO.StreamWriter wr = new System.IO.StreamWriter(filename))
            {
                ser.Serialize(wr, this);
                wr.Close();
            }
        }

        /// <summary>
        /// reads the Pink information from the specified Pinkmap Path
        /// </summary>
        public static PinkMap ReadFromFile(string filename)
        {
            PinkMap result;
            var ser = new System.Xml.Serialization.XmlSerializer(typeof(PinkMap));

            // Create an instance of the StreamReader class that is
            // used to read an XML document.
            using (var sr = new System.IO.StreamReader(filename))
            {
                result = (PinkMap)ser.Deserialize(sr);
                sr.Close();
            }

            if (result.Version == null)
            {
                throw new Exceptions.PinkPersistanceException(string.Format("Das Schema '{0}' enthält keine Version.", filename));
            }

            return result;
        }

        /// <summary>
        /// Returns the pink name of target field.
        /// </summary>
        public string GetPinkFieldName(System.Type type, string id)
        {
            var pinkType = this.GetPinkType(type);
            var pinkData = (pinkType.pinkData ?? new pinkData[0]).SingleOrDefault(d => d.id == id);
            return pinkData == null ? null : pinkData.name;
        }

        public pinkType GetPinkType(System.Type type)
        {
            pinkType pinkType;
            if (!this.Type2PinkMappings.Value.TryGetValue(type, out pinkType))
            {
                if (type.Namespace == "System")
                {
                    // falls der Type ein System Type ist, wird große Toleranz erbracht, falls der Type im Schema nicht vorkommt (vorgetäuschten Definition des Typen)
                    return new pinkType { name = type.Name };
                }

                throw new Exceptions.PinkPersistanceException(String.Format("Der Typ '{0}' ist in der aktuellen Map nicht vorhanden.", type));
            }

            return pinkType;
        }

        public bool PinkTypeExists(System.Type type)
        {
            return this.Type2PinkMappings.Value.ContainsKey(type);
        }

        internal Type GetType(string pinkName)
        {
            Type result;
            if (!this.Pink2TypeMappings.Value.TryGetValue(pinkName, out result))
            {
                // Falls es ein Framework Typ ist, versucht's mal mit System
                result = Type.GetType("System." + pinkName);

                if (result == null)
                {
                    throw new Exceptions.PinkPersistanceException("GetTypeName: Typ '" + pinkName + "' nicht gefunden.");
                }
            }

            return result;
        }

        /// <summary>
        /// returns the pink field id if the given field of the given class
        /// </summary>
        public string GetFieldId(Type type, string id)
        {
            var pinkType = this.GetPinkType(type);

            var data = pinkType.pinkData ?? new pinkData[0];
            var pinkField = data.SingleOrDefault(d => d.name == id);
            if (pinkField == null)
            {
                throw new Exceptions.PinkPersistanceException(string.Format("FieldId {0} des Typs {1} konnte nicht in der Map gefunden werden.", id, type));
            }

            return pinkField.id;
        }

        private string versionField;

        public SemanticVersion Version
        {
            get
            {
                return SemanticVersion.TryParse(this.version);
            }
        }

        /// <summary>
        /// liefert die Ids und Standardwerte aller Felder mit Standardwert
        /// </summary>
        public Tuple<string /*Id*/, string /*DefaultValue*/>[] GetDefaults(Type objectType)
        {
            var pinkType = this.GetPinkType(objectType);

            if (pinkType.pinkData == null)
            {
                return new Tuple<string, string>[0];
            }

            var gg = from data in pinkType.pinkData
                     where !string.IsNullOrEmpty(data.defaultValue)
                     select data;

            return (from data in gg select Tuple.Create(data.id, data.defaultValue)).ToArray();
        }

        public override int GetHashCode()
        {
            int result = this.version.GetHashCode();
            foreach (var t in this.types)
            {
                result ^= t.GetHashCode();
            }

            return result;
        }

        public override bool Equals(object obj)
        {
            var other = obj as PinkMap;
            if (other == null)
            {
                return false;
            }

            return this.version == other.version
                   && (this.types ?? new pinkType[0]).SequenceEqual(other.types ?? new pinkType[0]);
        }

        public static bool operator ==(PinkMap a, PinkMap b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if ((object)a == null || (object)b == null)
            {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator !=(PinkMap a, PinkMap b)
        {
            return !(a == b);
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public pinkType[] types {
            get {
                return this.typesField;
            }
            set {
                this.typesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    /// <summary>
    /// generiert automatisch Pinkmaps aus einer anderen class
    /// </summary>
    public static class PinkMapBuilder
    {
        /// <summary>
        /// create a pinkmap directly
        /// </summary>
        public static PinkMap CreateMapForTypes(System.Type[] types, SemanticVersion version)
        {
            var versionNumber = version.ToString();
            var map = new PinkMap { types = new pinkType[0], version = versionNumber };

            var loggedNonSerializableTypeErrors = new List<string>(); // siehe Kommentar unten

            foreach (var type in types)
            {
                // Beim Bau der Mappings aufgefallenen Typen ohne Serializable sammeln
                // und die Gesamtliste so ausgeben.
                if (!type.IsSerializable)
                {
                    loggedNonSerializableTypeErrors.Add(type.Name);
                }

                CreateType(type, map);
            }

            // Bei großen, rekursiven Typen kann sich der Fehler potenzieren und auf beinahe jeder Zeile auftauchen.
            // Dann wird das Codeumfeld unleserlich.
            if (loggedNonSerializableTypeErrors.Any())
            {
                throw new Exceptions.PinkPersistanceException("Bei dem Typ " + string.Join("\n", loggedNonSerializableTypeErrors) + " fehlt das Serializable-Attribute.");
            }

            return map;
        }

        private static void CreateType(Type type, PinkMap pinkMap)
        {
            if (type.IsGenericType)
            {
                var arguments = type.GetGenericArguments();
                foreach (var generic in arguments)
                {
                    CreateType(generic, pinkMap);
                }
            }

            if (pinkMap.types.Any(t => t.type == type.AssemblyQualifiedName))
            {
                return;
            }

            if (type == typeof(string))
            {
                return;
            }

            if (!type.IsSerializable && !type.IsInterface)
            {
                return;
            }

            if (type.IsPrimitive)
            {
                return;
            }

            if (typeof(System.Type).IsAssignableFrom(type))
            {
                return;
            }

            if (Nullable.GetUnderlyingType(type) != null)
            {
                return;
            }

            // The name is the map's key for reading: a type whose name another type already holds (118's and 232's DitaText)
            // takes its full name.
            var name = BuildTypeName(type);
            var pinkType = new pinkType { name = pinkMap.types.Any(t => t.name == name) ? type.FullName : name, type = type.AssemblyQualifiedName };
            {
                var types = new List<pinkType>();
                types.AddRange(pinkMap.types);
                types.Add(pinkType);
                pinkMap.types = types.ToArray();
            }

            var serializableMembers = System.Runtime.Serialization.FormatterServices.GetSerializableMembers(type);
            var list = new List<pinkData>();
            foreach (System.Reflection.FieldInfo memberInfo in serializableMembers.OfType<System.Reflection.FieldInfo>())
            {
                if (!typeof(Delegate).IsAssignableFrom(memberInfo.FieldType))
                {
                    var data = new pinkData { id = memberInfo.Name, type = memberInfo.FieldType.AssemblyQualifiedName, name = NormalizeValueName(memberInfo.Name) };

                    if (memberInfo.FieldType.FullName.StartsWith("System.Collections.Generic.IEnumerable"))
                    {
                        throw new Exceptions.PinkPersistanceException("IEnumerable Felder werden nicht unterstützt: Ungültiges Feld: '" + data.name + "' von Typ: '" + memberInfo.DeclaringType.Name + "'");
                    }

                    list.Add(data);

                    if (!memberInfo.FieldType.IsPrimitive)
                    {
                        if (memberInfo.FieldType != typeof(string))
                        {
                            var underlyingType = Nullable.GetUnderlyingType(type);
                            if (underlyingType != null)
                            {
                                CreateType(underlyingType, pinkMap);
                                continue;
                            }

                            if (memberInfo.FieldType.IsGenericType)
                            {
                                var arguments = memberInfo.FieldType.GetGenericArguments();
                                foreach (var generic in arguments)
                                {
                                    CreateType(generic, pinkMap);
                                }
                            }

                            if (memberInfo.FieldType.IsArray)
                            {
                                CreateType(memberInfo.FieldType.GetElementType(), pinkMap);
                            }
                            else if (memberInfo.FieldType != typeof(string)
                                && pinkMap.types.All(t => t.type != memberInfo.FieldType.AssemblyQualifiedName))
                            {
                                CreateType(memberInfo.FieldType, pinkMap);
                            }
                        }
                    }
                }
            }

            pinkType.pinkData = list.ToArray();

            if (type.IsGenericType)
            {
                var arguments = type.GetGenericArguments();
                foreach (var generic in arguments)
                {
                    CreateType(generic, pinkMap);
                }
            }
        }

        private static string NormalizeValueName(string name)
        {
            name = name.Replace("<", string.Empty).Replace(">k__BackingField", string.Empty).Trim('_');
            name = name[0].ToString().ToUpper() + name.Substring(1);
            return name;
        }

        private static string BuildTypeName(Type type)
        {
            if (type.IsGenericType)
            {
                return type.Name + "*" + string.Join(",", type.GenericTypeArguments.Select(t => t.Name)) + "*";
            }

            return type.Name;
        }
    }

    /// <summary>
    /// unparsed Typeinformation about a type
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class pinkType
    {
        private pinkData[] pinkDataField;

        private string typeField;

        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pinkData")]
        public pinkData[] pinkData
        {
            get
            {
                return this.pinkDataField;
            }
            set
            {
                this.pinkDataField = value;
            }
        }

        /// <summary>
        /// the C# type of the class
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <summary>
        /// the storage name of the class
        /// </summary>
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

        public Type GetDataType()
        {
            if (string.IsNullOrEmpty(this.type))
            {
                return null;
            }

            return TypeResover.GetTypeFromAnyAssemblyVersion(this.type);
        }

        public override int GetHashCode()
        {
            var result = this.name?.GetHashCode() ?? 0;
            var type = this.GetDataType();
            if (type != null)
            {
                result ^= type.GetHashCode();
            }

            if (this.pinkData != null)
            {
                foreach (var data in this.pinkData)
                {
                    result ^= data.GetHashCode();
                }
            }

            return result;
        }

        public override bool Equals(object obj)
        {
            var other = obj as pinkType;
            if (other == null)
            {
                return false;
            }

            return this.name == other.name
                   && this.GetDataType() == other.GetDataType()
                   && (this.pinkData ?? new pinkData[0]).SequenceEqual(other.pinkData ?? new pinkData[0]);
        }

        public static bool operator ==(pinkType a, pinkType b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if ((object)a == null || (object)b == null)
            {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator !=(pinkType a, pinkType b)
        {
            return !(a == b);
        }
    }
}
