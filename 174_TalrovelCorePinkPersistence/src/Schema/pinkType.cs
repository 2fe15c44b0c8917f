namespace Talrovel.Core.PinkPersistence.Schema
{
  using System.Xml.Serialization;
  using System;
  using System.Linq;
  using Helper;

  /// <remarks/>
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
		public pinkData[] pinkData {
			get {
				return this.pinkDataField;
			}
			set {
				this.pinkDataField = value;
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
		public string name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}

		/// <summary>
		/// Erzeugt den <see cref="System.Type"/> für den Daten Typ.
		/// </summary>
		/// <returns>Der <see cref="System.Type"/> des Datentyps.</returns>
		public System.Type GetDataType()
		{
			return string.IsNullOrEmpty(type) ? null : TypeResover.GetTypeFromAnyAssemblyVersion(type);
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			int hashCode = name?.GetHashCode() ?? 0;
			Type dataType = GetDataType();
			if (dataType != null)
			{
				hashCode ^= dataType.GetHashCode();
			}
			if (pinkData != null)
			{
				foreach (var data in pinkData)
					hashCode ^= data.GetHashCode();
			}
			return hashCode;
		}

		/// <inheritdoc/>
		public override bool Equals(object obj)
		{
			return obj is pinkType other
				&& name == other.name
				&& GetDataType() == other.GetDataType()
				&& (pinkData ?? Array.Empty<pinkData>()).SequenceEqual(other.pinkData ?? Array.Empty<pinkData>());
		}

		/// <inheritdoc/>
		public static bool operator ==(pinkType a, pinkType b)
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
		public static bool operator !=(pinkType a, pinkType b)
		{
			return !(a == b);
		}

	}
}
