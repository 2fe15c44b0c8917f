namespace Talrovel.Core.PinkPersistence.Schema
{
	using System.Xml.Serialization;
	using System.Diagnostics;
	using System.ComponentModel;

	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class pinkData
	{
		/// <summary>
		/// Datenklasse für den Typ einer <see cref="pinkData"/> in Map.
		/// </summary>
		public class TypeInformation
		{
			/// <summary>
			/// Der Name des Typs.
			/// </summary>
			public string Name { get; }

			/// <summary>
			/// Die Assembly des Typs.
			/// </summary>
			public string Assembly { get; }

			/// <summary/>
			public TypeInformation(string name, string assembly)
			{
				Assembly = assembly;
				Name = name;
			}

			/// <inheritdoc/>
			public override int GetHashCode()
			{
				int hashCode = 0;
				if (!string.IsNullOrEmpty(Name))
				{
					hashCode ^= Name.GetHashCode();
				}
				if (!string.IsNullOrEmpty(Assembly))
				{
					hashCode ^= Assembly.GetHashCode();
				}
				return hashCode;
			}

			/// <inheritdoc/>
			public override bool Equals(object obj)
			{
				return obj is TypeInformation info ? info.Assembly == Assembly && info.Name == Name : false;
			}

			/// <inheritdoc/>
			public static bool operator ==(TypeInformation a, TypeInformation b)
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
			public static bool operator !=(TypeInformation a, TypeInformation b)
			{
				return !(a == b);
			}
		}

		/// <summary>
		/// Liefert die hinterlegten Informationen zum Typ des Datenfeldes.
		/// </summary>
		public TypeInformation GetTypeInformation()
		{
			if (string.IsNullOrEmpty(type))
			{
				return null;
			}
			string[] a = SplitTopLevel(type);
			return new TypeInformation(a[0], a.Length > 1 ? a[1] : null);
		}

		private static string[] SplitTopLevel(string value)
		{
			var parts = new System.Collections.Generic.List<string>();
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

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			TypeInformation typeInfo = GetTypeInformation();
			int hashCode = ignore.GetHashCode();
			if (!string.IsNullOrEmpty(id))
			{
				hashCode ^= id.GetHashCode();
			}
			if (!string.IsNullOrEmpty(name))
			{
				hashCode ^= name.GetHashCode();
			}
			if (!string.IsNullOrEmpty(defaultValue))
			{
				hashCode ^= defaultValue.GetHashCode();
			}
			if (typeInfo != null)
			{
				hashCode ^= typeInfo.GetHashCode();
			}
			return hashCode;
		}

		/// <inheritdoc/>
		public override bool Equals(object obj)
		{
			return obj is pinkData data ? data.id == id && data.name == name && data.GetTypeInformation() == GetTypeInformation() && data.defaultValue == defaultValue && data.ignore == ignore : false;
		}

		/// <inheritdoc/>
		public static bool operator ==(pinkData a, pinkData b)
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
		public static bool operator !=(pinkData a, pinkData b)
		{
			return !(a == b);
		}
		
		private string idField;
		
		private string typeField;
		
		private string nameField;

		private bool ignoreField;

		private string defaultValueField;

		/// <summary/>
		public pinkData()
		{
			ignoreField = false;
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}
		
		/// <remarks/>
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
		[DefaultValue(false)]
		public bool ignore
		{
			get
			{
				return this.ignoreField;
			}
			set
			{
				this.ignoreField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string defaultValue
		{
			get
			{
				return this.defaultValueField;
			}
			set
			{
				this.defaultValueField = value;
			}
		}
	}
}
