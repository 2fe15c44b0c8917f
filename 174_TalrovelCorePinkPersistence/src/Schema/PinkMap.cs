namespace Talrovel.Core.PinkPersistence.Schema
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Exceptions;
	using Helper;
	using System.Xml.Serialization;
	using System.Diagnostics;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class PinkMap
	{
		private Lazy<Dictionary<System.Type, pinkType>> Type2PinkMappings { get; }
		private Lazy<Dictionary<string, System.Type>> Pink2TypeMappings { get; }

		/// <summary/>
		public PinkMap()
		{
			Type2PinkMappings = new Lazy<Dictionary<System.Type, pinkType>>(ComputeType2PinkMappings);
			Pink2TypeMappings = new Lazy<Dictionary<string, System.Type>>(ComputePink2TypeMappings);
		}

		/// <summary>
		/// Berechnet das Mapping für den <see cref="System.Type"/> zum <see cref="pinkType"/>.
		/// </summary>
		private Dictionary<System.Type, pinkType> ComputeType2PinkMappings()
		{
			var map = new Dictionary<System.Type, pinkType>();
			foreach (pinkType pinkType in types)
			{
				var t = TypeResover.GetTypeFromAnyAssemblyVersion(pinkType.type);
				if (t == null)
				{
					continue;
				}
				if (map.TryGetValue(t, out pinkType p))
				{
					throw new PinkPersistanceException(string.Format("Doppelte Registrierung: für Typ '{0}' wurde bereits '{1}' registriert. Neuer Wert: '{2}'", t, p, pinkType));
				}
				map.Add(t, pinkType);
			}
			return map;
		}

		/// <summary>
		/// Berechnet das Mapping für den <see cref="string"/> zum <see cref="System.Type"/>.
		/// </summary>
		private Dictionary<string, System.Type> ComputePink2TypeMappings()
		{
			var types = this.types.Select(pinkType => new { pinkType, t = TypeResover.GetTypeFromAnyAssemblyVersion(pinkType.type) }).Where(a => a.t != null).Select(a => new { a.pinkType.name, a.t }).ToArray();
			var map = new Dictionary<string, System.Type>();
			foreach (var typeData in types)
			{
				if (map.TryGetValue(typeData.name, out System.Type t))
				{
					throw new System.ArgumentException(string.Format("ComputePink2TypeMappings: doppelter Typ: '{0}': 1:'{1}' 2:'{2}'", typeData.name, t, typeData.t));
				}
				else
				{
					map.Add(typeData.name, typeData.t);
				}
			}
			return map;
		}

		/// <inheritdoc cref="!:ExportImport.PinkMaps.IPinkMapForPersistenceProvider.WriteToFile"/>
		public void WriteToFile(string filename)
		{
			System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(PinkMap));
			using (var file = new System.IO.StreamWriter(filename))
			{
				xs.Serialize(file, this);
				file.Close();
			}
		}

		/// <inheritdoc cref="!:ExportImport.PinkMaps.IPinkMapForPersistenceProvider.ReadFromFile"/>
		public static PinkMap ReadFromFile(string filename)
		{
			PinkMap map;
			System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(PinkMap));
			using (var file = new System.IO.StreamReader(filename))
			{
				map = (PinkMap)xs.Deserialize(file);
				file.Close();
			}
			if (map.Version == null)
			{
				throw new PinkPersistanceException("Das Schema '" + filename + "' enthält keine Version.");
			}
			return map;
		}

		/// <inheritdoc cref="IPinkMapForPersistenceProvider.GetPinkFieldName"/>
		public string GetPinkFieldName(System.Type type, string id)
		{
			return (GetPinkType(type).pinkData ?? new pinkData[0]).SingleOrDefault(d => d.id == id)?.name;
		}

		/// <inheritdoc cref="IPinkMapForPersistenceProvider.GetPinkType"/>
		public pinkType GetPinkType(System.Type type)
		{
			if (!Type2PinkMappings.Value.TryGetValue(type, out pinkType result))
			{
				if (type.Namespace == "System")
				{
					return new pinkType
					{
						name = type.Name,
					};
				}
				throw new PinkPersistanceException($"Der Typ '{type}' ist in der aktuellen Map nicht vorhanden.");
			}
			return result;
		}

		/// <inheritdoc cref="IPinkMapForPersistenceProvider.PinkTypeExists"/>
		public bool PinkTypeExists(System.Type type)
		{
			return Type2PinkMappings.Value.ContainsKey(type);
		}

		/// <inheritdoc cref="IPinkMapForPersistenceProvider.GetType(string)"/>
		internal System.Type GetType(string pinkName)
		{
			if (!Pink2TypeMappings.Value.TryGetValue(pinkName, out System.Type type))
			{
				type = System.Type.GetType("System." + pinkName);

				if(type == null)
					throw new PinkPersistanceException("GetTypeName: Typ '" + pinkName + "' nicht gefunden.");
			}
			return type;
		}

		/// <inheritdoc cref="IPinkMapForPersistenceProvider.GetFieldId"/>
		public string GetFieldId(System.Type type, string id)
		{
			var pinkData = (GetPinkType(type).pinkData ?? new pinkData[0]).SingleOrDefault(d => d.name == id);
			if (pinkData == null)
			{
				throw new PinkPersistanceException(string.Format("FieldId {0} des Typs {1} konnte nicht in der Map gefunden werden.", id, type));
			}

			return pinkData.id;
		}

		/// <inheritdoc cref="IPinkMapForPersistenceProvider.Version"/>
		public SemanticVersion Version => SemanticVersion.TryParse(version);

		/// <inheritdoc cref="IPinkMapForPersistenceProvider.GetDefaults"/>
		public Tuple<string, string>[] GetDefaults(System.Type objectType)
		{
			pinkType pinkType = GetPinkType(objectType);
			if (pinkType.pinkData == null)
			{
				return new Tuple<string, string>[0];
			}
			return pinkType.pinkData.Where(data => !string.IsNullOrEmpty(data.defaultValue)).Select(data => Tuple.Create(data.id, data.defaultValue)).ToArray();
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			int hash = version.GetHashCode();
			foreach (var pinkType in types)
				hash ^= pinkType.GetHashCode();
			return hash;
		}

		/// <inheritdoc/>
		public override bool Equals(object obj)
		{
			return obj is PinkMap map
				&& version == map.version
				&& (types ?? Array.Empty<pinkType>()).SequenceEqual(map.types ?? Array.Empty<pinkType>());
		}

		/// <inheritdoc/>
		public static bool operator==(PinkMap a, PinkMap b)
		{
			if (a is null)
			{
				if (b is null)
					return true;

				return b is null;
			}
			else if (b is null)
			{
				return a is null;
			}
			else
				return a.Equals(b);
		}

		/// <inheritdoc/>
		public static bool operator !=(PinkMap a, PinkMap b)
		{
			return !(a == b);
		}

		private pinkType[] typesField;

		private string versionField;

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
		public pinkType[] types
		{
			get
			{
				return this.typesField;
			}
			set
			{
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
}
