using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

using Talrovel.Core.PinkPersistence.Exceptions;

namespace Talrovel.Core.PinkPersistence.Schema
{
	/// <summary>
	/// Klasse zum Berechnen einer <see cref="PinkMap" />
	/// </summary>
	public static class PinkMapBuilder
	{
		/// <summary>
		/// Erzeugt eine <see cref="PinkMap" /> aus den angegebenen Typen.
		/// </summary>
		/// <param name="types">
		/// Alle <see cref="System.Type" />s welche berücksichtigt werden sollen.
		/// </param>
		/// <param name="version">Die gewünschte Versions für diese <see cref="PinkMap" /></param>
		/// <returns>Die erzeugte <see cref="PinkMap" />.</returns>
		/// <exception cref="PinkPersistanceException">Wenn die Daten nicht Serializable sind.</exception>
		public static PinkMap CreateMapForTypes(System.Type[] types, SemanticVersion version)
		{
			string versionString = version.ToString();
			var schema = new PinkMap { types = new pinkType[0], version = versionString };
			var badTypes = new List<string>();
			foreach (var type in types)
			{
				if (!type.IsSerializable)
				{
					badTypes.Add(type.Name);
				}
				CreateType(type, schema);
			}

			if (badTypes.Any())
			{
				throw new PinkPersistanceException("Bei dem Typ " + string.Join("\n", badTypes) + " fehlt das Serializable-Attribute.");
			}

			return schema;
		}

		/// <summary>
		/// Erstellt den passenden Eintrag in der übergebenen Schemadatei für den angegebenen Typ.
		/// </summary>
		/// <param name="type">Der Typ.</param>
		/// <param name="schema">Die Schemadatei.</param>
		private static void CreateType(System.Type type, PinkMap schema)
		{

			if (type.IsGenericType)
			{
				System.Type[] generics = type.GetGenericArguments();
				foreach (var generic in generics)
				{
					CreateType(generic, schema);
				}
			}

			if (schema.types.Any(t => t.type == type.AssemblyQualifiedName))
			{
				return;
			}
			//do not serialize strings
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

			var pinkType = new pinkType
			{
				name = BuildTypeName(type),
				type = type.AssemblyQualifiedName
			};

			var allTypes = new List<pinkType>();
			allTypes.AddRange(schema.types);
			allTypes.Add(pinkType);
			schema.types = allTypes.ToArray();

			var members = FormatterServices.GetSerializableMembers(type);
			var datas = new List<pinkData>();
			foreach (var fieldInfo in members.OfType<FieldInfo>())
			{
				FieldInfo memberInfo = fieldInfo;
				//skip delegates
				if (typeof(System.Delegate).IsAssignableFrom(memberInfo.FieldType))
				{
					continue;
				}

				var pinkData = new pinkData
				{
					id = memberInfo.Name,
					type = memberInfo.FieldType.AssemblyQualifiedName,
					name = NormalizeValueName(memberInfo.Name),
				};

				//do not serialize enumerables
				if (memberInfo.FieldType.FullName.StartsWith("System.Collections.Generic.IEnumerable"))
				{
					throw new PinkPersistanceException($"IEnumerable Felder werden nicht unterstützt: Ungültiges Feld: '{pinkData.name}' von Typ: '{memberInfo.DeclaringType.Name}'");
				}

				datas.Add(pinkData);
				if (memberInfo.FieldType.IsPrimitive || memberInfo.FieldType == typeof(string))
				{ //do not add primitives and strings to "types"
					continue;
				}

				var underlyingType = Nullable.GetUnderlyingType(type);
				if (underlyingType != null)
				{
					CreateType(underlyingType, schema);
					continue;
				}

				if (memberInfo.FieldType.IsGenericType)
				{
					System.Type[] generics = memberInfo.FieldType.GetGenericArguments();
					foreach (var generic in generics)
					{
						CreateType(generic, schema);
					}
				}

				if (memberInfo.FieldType.IsArray)
				{
					CreateType(memberInfo.FieldType.GetElementType(), schema);
				}
				else if (memberInfo.FieldType != typeof(string))
				{
					if (schema.types.All(t => t.type != memberInfo.FieldType.AssemblyQualifiedName))
					{
						CreateType(memberInfo.FieldType, schema);
					}
				}
			}
			pinkType.pinkData = datas.ToArray();

			if (type.IsGenericType)
			{
				System.Type[] generics = type.GetGenericArguments();
				foreach (var generic in generics)
				{
					CreateType(generic, schema);
				}
			}

		}

		/// <summary>
		/// Erzeugt den Werte-Namen aus einem .Net Feld.
		/// </summary>
		/// <param name="name">Der .Net Feld Name.</param>
		/// <returns>Der fertig formatierte Name des Wertes.</returns>
		private static string NormalizeValueName(string name)
		{
			name = name.Replace("<", string.Empty).Replace(">k__BackingField", string.Empty).Trim('_');
			name = name[0].ToString().ToUpper() + name.Substring(1);
			return name;
		}

		/// <summary>
		/// Erstellt aus dem übergebenen <see cref="System.Type"/> den Namen welcher später in der Schemadatei verwendet werden soll.
		/// </summary>
		/// <param name="type">Der <see cref="System.Type"/>.</param>
		/// <returns>Der Name den der Typ in der Schemadatei haben soll.</returns>
		private static string BuildTypeName(System.Type type)
		{
			return type.IsGenericType ?
				type.Name + "*" + string.Join(",", type.GenericTypeArguments.Select(t => t.Name)) + "*" :
				type.Name;
		}
	}
}
