/*
 * Defines typed property blocks for apparatus, connection-part, component and roof-drain
 * characteristics on top of the generic DataBlock base. Each constructor registers every property
 * name with its CLR type through AddPropertyDefinition. Each public property then reads and writes
 * that same name through GetValue and SetValue, so the constructor list and the accessor strings
 * together form the block's schema. The DataBlockDefinition attribute gives each class a block
 * name and two numbers, and four classes share the name DachablaufMerkmale with first numbers 1 to
 * 4 and different property sets. The classes do not derive from one another, and none holds logic
 * beyond these keyed lookups.
 */
using System;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    // ApparatMerkmale
	[DataBlockDefinition(1, 0, "ApparatMerkmale")]
	public class DataBlockApparatMerkmale_1_0 : DataBlock
	{
		/// <summary>
		/// Registers the eight entries of this block, five nullable doubles and three strings; each
		/// name must match, character for character, the string used by the matching accessor
		/// below, because the accessors reach their values only through that string.
		/// </summary>
		public DataBlockApparatMerkmale_1_0()
		{
			this.AddPropertyDefinition("FestgelegterNenndurchfluss", typeof(double?));
			this.AddPropertyDefinition("FestgelegterMaxDruckverlust", typeof(double?));
			this.AddPropertyDefinition("FestgelegteMaxGeschwindigkeit", typeof(double?));
			this.AddPropertyDefinition("FestgelegterKvWert", typeof(double?));
			this.AddPropertyDefinition("FestgelegteSchaltdruckdifferenz", typeof(double?));
			// FestgelegterDatanormLink, FestgelegteProduktfolgeId and FestgelegteBauteilId appear
			// with the same names and the same string type in every block of this file, so these
			// three keys are identical across all block types here.
			this.AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
			this.AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
			this.AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
		}

		/// <summary>
		/// The type argument given to GetValue is double?, the same type registered in the
		/// constructor; when the type of an entry changes, the registration and both accessor calls
		/// have to change together.
		/// </summary>
		public double? FestgelegterNenndurchfluss
		{
			get => this.GetValue<double?>("FestgelegterNenndurchfluss");
			set => this.SetValue("FestgelegterNenndurchfluss", value);
		}

		public double? FestgelegterMaxDruckverlust
		{
			get => this.GetValue<double?>("FestgelegterMaxDruckverlust");
			set => this.SetValue("FestgelegterMaxDruckverlust", value);
		}

		public double? FestgelegteMaxGeschwindigkeit
		{
			get => this.GetValue<double?>("FestgelegteMaxGeschwindigkeit");
			set => this.SetValue("FestgelegteMaxGeschwindigkeit", value);
		}

		/// <summary>
		/// Like the other numeric entries of this block it is nullable, so the getter can hand back
		/// null instead of a number.
		/// </summary>
		public double? FestgelegterKvWert
		{
			get => this.GetValue<double?>("FestgelegterKvWert");
			set => this.SetValue("FestgelegterKvWert", value);
		}

		public double? FestgelegteSchaltdruckdifferenz
		{
			get => this.GetValue<double?>("FestgelegteSchaltdruckdifferenz");
			set => this.SetValue("FestgelegteSchaltdruckdifferenz", value);
		}

		public string FestgelegterDatanormLink
		{
			get => this.GetValue<string>("FestgelegterDatanormLink");
			set => this.SetValue("FestgelegterDatanormLink", value);
		}

		public string FestgelegteProduktfolgeId
		{
			get => this.GetValue<string>("FestgelegteProduktfolgeId");
			set => this.SetValue("FestgelegteProduktfolgeId", value);
		}

		public string FestgelegteBauteilId
		{
			get => this.GetValue<string>("FestgelegteBauteilId");
			set => this.SetValue("FestgelegteBauteilId", value);
		}
	}

    // ApparatMitSwAnschlussMerkmale
	[DataBlockDefinition(1, 0, "ApparatMitSwAnschlussMerkmale")]
	public class DataBlockApparatMitSwAnschlussMerkmale_1_0 : DataBlock
	{
		/// <summary>
		/// Registers the same eight entries as DataBlockApparatMerkmale_1_0, in the same order and
		/// with the same types, and then six more; since the class does not inherit from that
		/// block, a change to a shared entry has to be repeated in both constructors and both sets
		/// of accessors.
		/// </summary>
		public DataBlockApparatMitSwAnschlussMerkmale_1_0()
		{
			this.AddPropertyDefinition("FestgelegterNenndurchfluss", typeof(double?));
			this.AddPropertyDefinition("FestgelegterMaxDruckverlust", typeof(double?));
			this.AddPropertyDefinition("FestgelegteMaxGeschwindigkeit", typeof(double?));
			this.AddPropertyDefinition("FestgelegterKvWert", typeof(double?));
			this.AddPropertyDefinition("FestgelegteSchaltdruckdifferenz", typeof(double?));
			this.AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
			this.AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
			this.AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
			this.AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
			this.AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
			// FestgelegteMindestNennweite is the only int? entry in this block, while the other
			// numeric entries are double?; its accessor below uses int? to match.
			this.AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
			this.AddPropertyDefinition("AusstattungsMusterId", typeof(string));
			this.AddPropertyDefinition("VorwandSystemId", typeof(string));
			// DurchflussBerechnungsTyp is registered as a plain string rather than an enum, so the
			// block itself puts no limit on which values it holds.
			this.AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
		}

		public double? FestgelegterNenndurchfluss
		{
			get => this.GetValue<double?>("FestgelegterNenndurchfluss");
			set => this.SetValue("FestgelegterNenndurchfluss", value);
		}

		public double? FestgelegterMaxDruckverlust
		{
			get => this.GetValue<double?>("FestgelegterMaxDruckverlust");
			set => this.SetValue("FestgelegterMaxDruckverlust", value);
		}

		public double? FestgelegteMaxGeschwindigkeit
		{
			get => this.GetValue<double?>("FestgelegteMaxGeschwindigkeit");
			set => this.SetValue("FestgelegteMaxGeschwindigkeit", value);
		}

		public double? FestgelegterKvWert
		{
			get => this.GetValue<double?>("FestgelegterKvWert");
			set => this.SetValue("FestgelegterKvWert", value);
		}

		public double? FestgelegteSchaltdruckdifferenz
		{
			get => this.GetValue<double?>("FestgelegteSchaltdruckdifferenz");
			set => this.SetValue("FestgelegteSchaltdruckdifferenz", value);
		}

		public string FestgelegterDatanormLink
		{
			get => this.GetValue<string>("FestgelegterDatanormLink");
			set => this.SetValue("FestgelegterDatanormLink", value);
		}

		public string FestgelegteProduktfolgeId
		{
			get => this.GetValue<string>("FestgelegteProduktfolgeId");
			set => this.SetValue("FestgelegteProduktfolgeId", value);
		}

		public string FestgelegteBauteilId
		{
			get => this.GetValue<string>("FestgelegteBauteilId");
			set => this.SetValue("FestgelegteBauteilId", value);
		}

		/// <summary>
		/// Holds an identifier string, not a number; the numeric value next to it is the separate
		/// double? entry FestgelegterAnschlusswert.
		/// </summary>
		public string FestgelegteAbflusskennzahlId
		{
			get => this.GetValue<string>("FestgelegteAbflusskennzahlId");
			set => this.SetValue("FestgelegteAbflusskennzahlId", value);
		}

		public double? FestgelegterAnschlusswert
		{
			get => this.GetValue<double?>("FestgelegterAnschlusswert");
			set => this.SetValue("FestgelegterAnschlusswert", value);
		}

		/// <summary>
		/// GetValue&lt;int?&gt; here must stay in step with the typeof(int?) registration in the
		/// constructor.
		/// </summary>
		public int? FestgelegteMindestNennweite
		{
			get => this.GetValue<int?>("FestgelegteMindestNennweite");
			set => this.SetValue("FestgelegteMindestNennweite", value);
		}

		public string AusstattungsMusterId
		{
			get => this.GetValue<string>("AusstattungsMusterId");
			set => this.SetValue("AusstattungsMusterId", value);
		}

		public string VorwandSystemId
		{
			get => this.GetValue<string>("VorwandSystemId");
			set => this.SetValue("VorwandSystemId", value);
		}

		public string DurchflussBerechnungsTyp
		{
			get => this.GetValue<string>("DurchflussBerechnungsTyp");
			set => this.SetValue("DurchflussBerechnungsTyp", value);
		}
	}

    // AnschlussteilMerkmale
	[DataBlockDefinition(4, 0, "AnschlussteilMerkmale")]
	public class DataBlockAnschlussteilMerkmale_4_0 : DataBlock
	{
		/// <summary>
		/// Registers twenty-two entries: six nullable doubles, nine strings, one nullable int and
		/// six plain bools, the widest schema in this file.
		/// </summary>
		public DataBlockAnschlussteilMerkmale_4_0()
		{
			this.AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(double?));
			// The key contains the letter ß and the next one contains ä and ö; the accessors
			// repeat these strings exactly, so both places have to keep the same spelling.
			this.AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(double?));
			this.AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(double?));
			// IstSpülrelevant is registered as bool, not bool?, so its accessor returns a plain
			// bool and offers no null state, unlike the numeric entries of this block.
			this.AddPropertyDefinition("IstSpülrelevant", typeof(bool));
			this.AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
			this.AddPropertyDefinition("NutzungsartId", typeof(string));
			this.AddPropertyDefinition("NutzungseinheitId", typeof(string));
			this.AddPropertyDefinition("AusstattungsMusterId", typeof(string));
			this.AddPropertyDefinition("VorwandSystemId", typeof(string));
			this.AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
			this.AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
			this.AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
			// PumpenVolumenstrom and SummenVolumenstrom are two more nullable doubles, stored
			// independently of ZapfstelleVolumenstrom; the block does not compute one from the
			// others.
			this.AddPropertyDefinition("PumpenVolumenstrom", typeof(double?));
			this.AddPropertyDefinition("SummenVolumenstrom", typeof(double?));
			this.AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
			this.AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
			this.AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
			// Each of these five ...IstExternerWert flags has a name echoing a value entry of this
			// block, but the flag and the value are separate entries and nothing in this class
			// links them or checks one against the other.
			this.AddPropertyDefinition("SummenVolumenstromIstExternerWert", typeof(bool));
			this.AddPropertyDefinition("MindestFließDruckIstExternerWert", typeof(bool));
			this.AddPropertyDefinition("VolumenstromIstExternerWert", typeof(bool));
			this.AddPropertyDefinition("PumpenVolumenstromIstExternerWert", typeof(bool));
			this.AddPropertyDefinition("AnschlusswertIstExternerWert", typeof(bool));
		}

		/// <summary>
		/// Reads and writes the ZapfstelleVolumenstrom entry as double?; like all accessors here it
		/// only forwards to GetValue and SetValue with the key string.
		/// </summary>
		public double? ZapfstelleVolumenstrom
		{
			get => this.GetValue<double?>("ZapfstelleVolumenstrom");
			set => this.SetValue("ZapfstelleVolumenstrom", value);
		}

		public double? ZapfstelleMindestFließDruck
		{
			get => this.GetValue<double?>("ZapfstelleMindestFließDruck");
			set => this.SetValue("ZapfstelleMindestFließDruck", value);
		}

		public double? ZapfstelleGeodätischeHöhe
		{
			get => this.GetValue<double?>("ZapfstelleGeodätischeHöhe");
			set => this.SetValue("ZapfstelleGeodätischeHöhe", value);
		}

		/// <summary>
		/// Uses GetValue&lt;bool&gt; to match the bool registration in the constructor.
		/// </summary>
		public bool IstSpülrelevant
		{
			get => this.GetValue<bool>("IstSpülrelevant");
			set => this.SetValue("IstSpülrelevant", value);
		}

		public string DurchflussBerechnungsTyp
		{
			get => this.GetValue<string>("DurchflussBerechnungsTyp");
			set => this.SetValue("DurchflussBerechnungsTyp", value);
		}

		public string NutzungsartId
		{
			get => this.GetValue<string>("NutzungsartId");
			set => this.SetValue("NutzungsartId", value);
		}

		public string NutzungseinheitId
		{
			get => this.GetValue<string>("NutzungseinheitId");
			set => this.SetValue("NutzungseinheitId", value);
		}

		public string AusstattungsMusterId
		{
			get => this.GetValue<string>("AusstattungsMusterId");
			set => this.SetValue("AusstattungsMusterId", value);
		}

		public string VorwandSystemId
		{
			get => this.GetValue<string>("VorwandSystemId");
			set => this.SetValue("VorwandSystemId", value);
		}

		public string FestgelegterDatanormLink
		{
			get => this.GetValue<string>("FestgelegterDatanormLink");
			set => this.SetValue("FestgelegterDatanormLink", value);
		}

		public string FestgelegteProduktfolgeId
		{
			get => this.GetValue<string>("FestgelegteProduktfolgeId");
			set => this.SetValue("FestgelegteProduktfolgeId", value);
		}

		public string FestgelegteBauteilId
		{
			get => this.GetValue<string>("FestgelegteBauteilId");
			set => this.SetValue("FestgelegteBauteilId", value);
		}

		/// <summary>
		/// PumpenVolumenstrom has its own flag, PumpenVolumenstromIstExternerWert, further down;
		/// setting this value does not change that flag.
		/// </summary>
		public double? PumpenVolumenstrom
		{
			get => this.GetValue<double?>("PumpenVolumenstrom");
			set => this.SetValue("PumpenVolumenstrom", value);
		}

		public double? SummenVolumenstrom
		{
			get => this.GetValue<double?>("SummenVolumenstrom");
			set => this.SetValue("SummenVolumenstrom", value);
		}

		public string FestgelegteAbflusskennzahlId
		{
			get => this.GetValue<string>("FestgelegteAbflusskennzahlId");
			set => this.SetValue("FestgelegteAbflusskennzahlId", value);
		}

		public double? FestgelegterAnschlusswert
		{
			get => this.GetValue<double?>("FestgelegterAnschlusswert");
			set => this.SetValue("FestgelegterAnschlusswert", value);
		}

		public int? FestgelegteMindestNennweite
		{
			get => this.GetValue<int?>("FestgelegteMindestNennweite");
			set => this.SetValue("FestgelegteMindestNennweite", value);
		}

		/// <summary>
		/// This and the following four flag properties follow the same pattern: a bool key read
		/// with GetValue&lt;bool&gt; and written with SetValue, with no side effect on the value
		/// entry whose name it echoes.
		/// </summary>
		public bool SummenVolumenstromIstExternerWert
		{
			get => this.GetValue<bool>("SummenVolumenstromIstExternerWert");
			set => this.SetValue("SummenVolumenstromIstExternerWert", value);
		}

		public bool MindestFließDruckIstExternerWert
		{
			get => this.GetValue<bool>("MindestFließDruckIstExternerWert");
			set => this.SetValue("MindestFließDruckIstExternerWert", value);
		}

		public bool VolumenstromIstExternerWert
		{
			get => this.GetValue<bool>("VolumenstromIstExternerWert");
			set => this.SetValue("VolumenstromIstExternerWert", value);
		}

		public bool PumpenVolumenstromIstExternerWert
		{
			get => this.GetValue<bool>("PumpenVolumenstromIstExternerWert");
			set => this.SetValue("PumpenVolumenstromIstExternerWert", value);
		}

		public bool AnschlusswertIstExternerWert
		{
			get => this.GetValue<bool>("AnschlusswertIstExternerWert");
			set => this.SetValue("AnschlusswertIstExternerWert", value);
		}
	}

    // BauteilMerkmale
	[DataBlockDefinition(1, 0, "BauteilMerkmale")]
	public class DataBlockBauteilMerkmale_1_0 : DataBlock
	{
		/// <summary>
		/// Registers only the three string entries shared by every block in this file, which makes
		/// it the smallest schema here.
		/// </summary>
		public DataBlockBauteilMerkmale_1_0()
		{
			this.AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
			this.AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
			this.AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
		}

		public string FestgelegterDatanormLink
		{
			get => this.GetValue<string>("FestgelegterDatanormLink");
			set => this.SetValue("FestgelegterDatanormLink", value);
		}

		public string FestgelegteProduktfolgeId
		{
			get => this.GetValue<string>("FestgelegteProduktfolgeId");
			set => this.SetValue("FestgelegteProduktfolgeId", value);
		}

		public string FestgelegteBauteilId
		{
			get => this.GetValue<string>("FestgelegteBauteilId");
			set => this.SetValue("FestgelegteBauteilId", value);
		}
	}

    // DachablaufMerkmale
	[DataBlockDefinition(1, 0, "DachablaufMerkmale")]
	public class DataBlockDachablaufMerkmale_1_0 : DataBlock
	{
		/// <summary>
		/// Version 1 of DachablaufMerkmale: the three shared strings plus two nullable doubles,
		/// FestgelegterAbflussBeiwert and ZuEntwässerndeFlächeSoll.
		/// </summary>
		public DataBlockDachablaufMerkmale_1_0()
		{
			this.AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
			this.AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
			this.AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
			this.AddPropertyDefinition("FestgelegterAbflussBeiwert", typeof(double?));
			this.AddPropertyDefinition("ZuEntwässerndeFlächeSoll", typeof(double?));
		}

		public string FestgelegterDatanormLink
		{
			get => this.GetValue<string>("FestgelegterDatanormLink");
			set => this.SetValue("FestgelegterDatanormLink", value);
		}

		public string FestgelegteProduktfolgeId
		{
			get => this.GetValue<string>("FestgelegteProduktfolgeId");
			set => this.SetValue("FestgelegteProduktfolgeId", value);
		}

		public string FestgelegteBauteilId
		{
			get => this.GetValue<string>("FestgelegteBauteilId");
			set => this.SetValue("FestgelegteBauteilId", value);
		}

		/// <summary>
		/// In this version the value is stored directly as double?; version 2 keeps a string
		/// identifier under a different key instead.
		/// </summary>
		public double? FestgelegterAbflussBeiwert
		{
			get => this.GetValue<double?>("FestgelegterAbflussBeiwert");
			set => this.SetValue("FestgelegterAbflussBeiwert", value);
		}

		public double? ZuEntwässerndeFlächeSoll
		{
			get => this.GetValue<double?>("ZuEntwässerndeFlächeSoll");
			set => this.SetValue("ZuEntwässerndeFlächeSoll", value);
		}
	}

    // DachablaufMerkmale Version 2
	[DataBlockDefinition(2, 0, "DachablaufMerkmale")]
	public class DataBlockDachablaufMerkmale_2_0 : DataBlock
	{
		/// <summary>
		/// The first number in the attribute, 2, matches the class-name suffix _2_0, and the class
		/// registers its full property list again rather than extending
		/// DataBlockDachablaufMerkmale_1_0.
		/// </summary>
		public DataBlockDachablaufMerkmale_2_0()
		{
			this.AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
			this.AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
			this.AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
			// Where version 1 registers FestgelegterAbflussBeiwert as double?, this version
			// registers FestgelegterAbflussBeiwertId as string; both the key and the type differ,
			// and nothing in this file maps one onto the other.
			this.AddPropertyDefinition("FestgelegterAbflussBeiwertId", typeof(string));
			// ZuEntwässerndeFlächeSoll keeps the same key and double? type as in version 1.
			this.AddPropertyDefinition("ZuEntwässerndeFlächeSoll", typeof(double?));
		}

		public string FestgelegterDatanormLink
		{
			get => this.GetValue<string>("FestgelegterDatanormLink");
			set => this.SetValue("FestgelegterDatanormLink", value);
		}

		public string FestgelegteProduktfolgeId
		{
			get => this.GetValue<string>("FestgelegteProduktfolgeId");
			set => this.SetValue("FestgelegteProduktfolgeId", value);
		}

		public string FestgelegteBauteilId
		{
			get => this.GetValue<string>("FestgelegteBauteilId");
			set => this.SetValue("FestgelegteBauteilId", value);
		}

		/// <summary>
		/// Returns the identifier string held under FestgelegterAbflussBeiwertId; this version has
		/// no accessor for the numeric FestgelegterAbflussBeiwert of version 1.
		/// </summary>
		public string FestgelegterAbflussBeiwertId
		{
			get => this.GetValue<string>("FestgelegterAbflussBeiwertId");
			set => this.SetValue("FestgelegterAbflussBeiwertId", value);
		}

		public double? ZuEntwässerndeFlächeSoll
		{
			get => this.GetValue<double?>("ZuEntwässerndeFlächeSoll");
			set => this.SetValue("ZuEntwässerndeFlächeSoll", value);
		}
	}

    // DachablaufMerkmale Version 3 - mit erweiterten Dachablauf-Properties
	[DataBlockDefinition(3, 0, "DachablaufMerkmale")]
	public class DataBlockDachablaufMerkmale_3_0 : DataBlock
	{
		/// <summary>
		/// Registers ten entries: the three shared strings, Dachflächenbezeichnung, two nullable
		/// doubles, three plain bools and FlanschDichtung; neither FestgelegterAbflussBeiwertId nor
		/// ZuEntwässerndeFlächeSoll of version 2 is among them.
		/// </summary>
		public DataBlockDachablaufMerkmale_3_0()
		{
			this.AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
			this.AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
			this.AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
			this.AddPropertyDefinition("Dachflächenbezeichnung", typeof(string));
			// FestgelegteZuEntwässerndeFläche is a different key from ZuEntwässerndeFlächeSoll of
			// versions 1 and 2, although both are registered as double?.
			this.AddPropertyDefinition("FestgelegteZuEntwässerndeFläche", typeof(double?));
			this.AddPropertyDefinition("FestgelegterSollAbfluss", typeof(double?));
			// IstGedämmt, IstBeheizt and HatTrapezblechAnschluss are plain bools, so their
			// accessors always return true or false and never null.
			this.AddPropertyDefinition("IstGedämmt", typeof(bool));
			this.AddPropertyDefinition("IstBeheizt", typeof(bool));
			this.AddPropertyDefinition("HatTrapezblechAnschluss", typeof(bool));
			// FlanschDichtung is stored as a free string; the block places no restriction on its
			// content.
			this.AddPropertyDefinition("FlanschDichtung", typeof(string));
		}

		public string FestgelegterDatanormLink
		{
			get => this.GetValue<string>("FestgelegterDatanormLink");
			set => this.SetValue("FestgelegterDatanormLink", value);
		}

		public string FestgelegteProduktfolgeId
		{
			get => this.GetValue<string>("FestgelegteProduktfolgeId");
			set => this.SetValue("FestgelegteProduktfolgeId", value);
		}

		public string FestgelegteBauteilId
		{
			get => this.GetValue<string>("FestgelegteBauteilId");
			set => this.SetValue("FestgelegteBauteilId", value);
		}

		/// <summary>
		/// The key contains the letter ä; the getter and setter must use exactly the string
		/// registered in the constructor.
		/// </summary>
		public string Dachflächenbezeichnung
		{
			get => this.GetValue<string>("Dachflächenbezeichnung");
			set => this.SetValue("Dachflächenbezeichnung", value);
		}

		public double? FestgelegteZuEntwässerndeFläche
		{
			get => this.GetValue<double?>("FestgelegteZuEntwässerndeFläche");
			set => this.SetValue("FestgelegteZuEntwässerndeFläche", value);
		}

		/// <summary>
		/// FestgelegterSollAbfluss is a nullable double added in this version; versions 1 and 2
		/// have no entry under this key.
		/// </summary>
		public double? FestgelegterSollAbfluss
		{
			get => this.GetValue<double?>("FestgelegterSollAbfluss");
			set => this.SetValue("FestgelegterSollAbfluss", value);
		}

		public bool IstGedämmt
		{
			get => this.GetValue<bool>("IstGedämmt");
			set => this.SetValue("IstGedämmt", value);
		}

		public bool IstBeheizt
		{
			get => this.GetValue<bool>("IstBeheizt");
			set => this.SetValue("IstBeheizt", value);
		}

		public bool HatTrapezblechAnschluss
		{
			get => this.GetValue<bool>("HatTrapezblechAnschluss");
			set => this.SetValue("HatTrapezblechAnschluss", value);
		}

		public string FlanschDichtung
		{
			get => this.GetValue<string>("FlanschDichtung");
			set => this.SetValue("FlanschDichtung", value);
		}
	}

    // DachablaufMerkmale Version 4 - mit FestgelegteHöheDachablauf
	[DataBlockDefinition(4, 0, "DachablaufMerkmale")]
	public class DataBlockDachablaufMerkmale_4_0 : DataBlock
	{
		/// <summary>
		/// Registers the same ten entries as version 3, with the same names, types and order, and
		/// then FestgelegteHöheDachablauf as an eleventh entry; that entry is the only difference
		/// between the two classes.
		/// </summary>
		public DataBlockDachablaufMerkmale_4_0()
		{
			this.AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
			this.AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
			this.AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
			this.AddPropertyDefinition("Dachflächenbezeichnung", typeof(string));
			this.AddPropertyDefinition("FestgelegteZuEntwässerndeFläche", typeof(double?));
			this.AddPropertyDefinition("FestgelegterSollAbfluss", typeof(double?));
			this.AddPropertyDefinition("IstGedämmt", typeof(bool));
			this.AddPropertyDefinition("IstBeheizt", typeof(bool));
			this.AddPropertyDefinition("HatTrapezblechAnschluss", typeof(bool));
			this.AddPropertyDefinition("FlanschDichtung", typeof(string));
			// FestgelegteHöheDachablauf is a nullable double, so the getter can return null for it
			// just as for the other numeric entries.
			this.AddPropertyDefinition("FestgelegteHöheDachablauf", typeof(double?));
		}

		public string FestgelegterDatanormLink
		{
			get => this.GetValue<string>("FestgelegterDatanormLink");
			set => this.SetValue("FestgelegterDatanormLink", value);
		}

		public string FestgelegteProduktfolgeId
		{
			get => this.GetValue<string>("FestgelegteProduktfolgeId");
			set => this.SetValue("FestgelegteProduktfolgeId", value);
		}

		public string FestgelegteBauteilId
		{
			get => this.GetValue<string>("FestgelegteBauteilId");
			set => this.SetValue("FestgelegteBauteilId", value);
		}

		public string Dachflächenbezeichnung
		{
			get => this.GetValue<string>("Dachflächenbezeichnung");
			set => this.SetValue("Dachflächenbezeichnung", value);
		}

		public double? FestgelegteZuEntwässerndeFläche
		{
			get => this.GetValue<double?>("FestgelegteZuEntwässerndeFläche");
			set => this.SetValue("FestgelegteZuEntwässerndeFläche", value);
		}

		public double? FestgelegterSollAbfluss
		{
			get => this.GetValue<double?>("FestgelegterSollAbfluss");
			set => this.SetValue("FestgelegterSollAbfluss", value);
		}

		public bool IstGedämmt
		{
			get => this.GetValue<bool>("IstGedämmt");
			set => this.SetValue("IstGedämmt", value);
		}

		public bool IstBeheizt
		{
			get => this.GetValue<bool>("IstBeheizt");
			set => this.SetValue("IstBeheizt", value);
		}

		public bool HatTrapezblechAnschluss
		{
			get => this.GetValue<bool>("HatTrapezblechAnschluss");
			set => this.SetValue("HatTrapezblechAnschluss", value);
		}

		public string FlanschDichtung
		{
			get => this.GetValue<string>("FlanschDichtung");
			set => this.SetValue("FlanschDichtung", value);
		}

		/// <summary>
		/// The key contains the letter ö and must stay identical to the registration in the
		/// constructor, or the accessor and the registered entry would use different names.
		/// </summary>
		public double? FestgelegteHöheDachablauf
		{
			get => this.GetValue<double?>("FestgelegteHöheDachablauf");
			set => this.SetValue("FestgelegteHöheDachablauf", value);
		}
	}
}
