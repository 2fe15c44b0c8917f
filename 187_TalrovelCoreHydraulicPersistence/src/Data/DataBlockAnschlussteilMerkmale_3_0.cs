/*
 * Defines version 3.0 of the AnschlussteilMerkmale block with seventeen keyed values. It has all
 * sixteen from version 2.0 under unchanged keys and types, plus a nullable Double,
 * PumpenVolumenstrom, placed between FestgelegteBauteilId and SummenVolumenstrom. Every property
 * reads and writes by literal key through GetValue and SetValue. The constructor registers each
 * key with its type, so accessor keys, accessor types and registrations must agree.
 */
using System;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
	/// <summary>
	/// Major version 3, minor 0, under the same block name as versions 1.0 and 2.0, which therefore
	/// cannot share these numbers.
	/// </summary>
	[DataBlockDefinition(3, 0, "AnschlussteilMerkmale")]
	public class DataBlockAnschlussteilMerkmale_3_0 : DataBlock
	{
		#region properties

		public Double? ZapfstelleVolumenstrom
		{
			get { return GetValue<Double?>("ZapfstelleVolumenstrom"); }
			set { SetValue("ZapfstelleVolumenstrom", value); }
		}

		public Double? ZapfstelleMindestFließDruck
		{
			get { return GetValue<Double?>("ZapfstelleMindestFließDruck"); }
			set { SetValue("ZapfstelleMindestFließDruck", value); }
		}

		public Double? ZapfstelleGeodätischeHöhe
		{
			get { return GetValue<Double?>("ZapfstelleGeodätischeHöhe"); }
			set { SetValue("ZapfstelleGeodätischeHöhe", value); }
		}

		public Boolean IstSpülrelevant
		{
			get { return GetValue<Boolean>("IstSpülrelevant"); }
			set { SetValue("IstSpülrelevant", value); }
		}

		public String DurchflussBerechnungsTyp
		{
			get { return GetValue<String>("DurchflussBerechnungsTyp"); }
			set { SetValue("DurchflussBerechnungsTyp", value); }
		}

		public String NutzungsartId
		{
			get { return GetValue<String>("NutzungsartId"); }
			set { SetValue("NutzungsartId", value); }
		}

		public String NutzungseinheitId
		{
			get { return GetValue<String>("NutzungseinheitId"); }
			set { SetValue("NutzungseinheitId", value); }
		}

		public String AusstattungsMusterId
		{
			get { return GetValue<String>("AusstattungsMusterId"); }
			set { SetValue("AusstattungsMusterId", value); }
		}

		public String VorwandSystemId
		{
			get { return GetValue<String>("VorwandSystemId"); }
			set { SetValue("VorwandSystemId", value); }
		}

		public String FestgelegterDatanormLink
		{
			get { return GetValue<String>("FestgelegterDatanormLink"); }
			set { SetValue("FestgelegterDatanormLink", value); }
		}

		public String FestgelegteProduktfolgeId
		{
			get { return GetValue<String>("FestgelegteProduktfolgeId"); }
			set { SetValue("FestgelegteProduktfolgeId", value); }
		}

		public String FestgelegteBauteilId
		{
			get { return GetValue<String>("FestgelegteBauteilId"); }
			set { SetValue("FestgelegteBauteilId", value); }
		}

		/// <summary>
		/// This property is the only addition over version 2.0. It sits among the flow values
		/// rather than at the end, and its registration below is placed the same way.
		/// </summary>
		public Double? PumpenVolumenstrom
		{
			get { return GetValue<Double?>("PumpenVolumenstrom"); }
			set { SetValue("PumpenVolumenstrom", value); }
		}

		public Double? SummenVolumenstrom
		{
			get { return GetValue<Double?>("SummenVolumenstrom"); }
			set { SetValue("SummenVolumenstrom", value); }
		}

		public String FestgelegteAbflusskennzahlId
		{
			get { return GetValue<String>("FestgelegteAbflusskennzahlId"); }
			set { SetValue("FestgelegteAbflusskennzahlId", value); }
		}

		public Double? FestgelegterAnschlusswert
		{
			get { return GetValue<Double?>("FestgelegterAnschlusswert"); }
			set { SetValue("FestgelegterAnschlusswert", value); }
		}

		/// <summary>
		/// This value keeps the Int32? type it had in version 2.0. Changing the type here without
		/// changing its registration would break the one-for-one match.
		/// </summary>
		public Int32? FestgelegteMindestNennweite
		{
			get { return GetValue<Int32?>("FestgelegteMindestNennweite"); }
			set { SetValue("FestgelegteMindestNennweite", value); }
		}
		#endregion properties

		/// <summary>
		/// Registers seventeen keys, one for each property above and with the same type as its
		/// accessor. The order follows the property declarations.
		/// </summary>
		public DataBlockAnschlussteilMerkmale_3_0()
		{
			AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(Double?));
			AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(Double?));
			AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(Double?));
			AddPropertyDefinition("IstSpülrelevant", typeof(Boolean));
			AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(String));
			AddPropertyDefinition("NutzungsartId", typeof(String));
			AddPropertyDefinition("NutzungseinheitId", typeof(String));
			AddPropertyDefinition("AusstattungsMusterId", typeof(String));
			AddPropertyDefinition("VorwandSystemId", typeof(String));
			AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
			AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
			AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
			// The PumpenVolumenstrom registration is new in this version and sits in the same
			// relative position as its property.
			AddPropertyDefinition("PumpenVolumenstrom", typeof(Double?));
			AddPropertyDefinition("SummenVolumenstrom", typeof(Double?));
			AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(String));
			AddPropertyDefinition("FestgelegterAnschlusswert", typeof(Double?));
			AddPropertyDefinition("FestgelegteMindestNennweite", typeof(Int32?));
		}
	}
}
