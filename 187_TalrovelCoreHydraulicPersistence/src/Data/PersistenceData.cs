/*
 * Defines versioned data blocks that store the characteristics of hydraulic components, one class
 * for each block name and version pair given in DataBlockDefinition. Every property reads and
 * writes through the inherited GetValue and SetValue calls, so no class keeps its own fields. Each
 * constructor registers its properties once through AddPropertyDefinition, pairing the name taken
 * from nameof with the same type the getter uses as its type argument. Classes that share a block
 * name differ only in which properties they declare and register. Every block here carries the
 * same three identifier strings: FestgelegterDatanormLink, FestgelegteProduktfolgeId and
 * FestgelegteBauteilId.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
	#region NotablaufMerkmale

	/// <summary>
	/// Declares version 2, 0 of the block named NotablaufMerkmale. The same name string is repeated
	/// in the 3, 0 and 4, 0 attributes below, so the classes are told apart only by the two numbers
	/// and by their class names.
	/// </summary>
	[DataBlockDefinition(2, 0, "NotablaufMerkmale")]
	public class DataBlockNotablaufMerkmale_2_0 : DataBlock
	{
		#region Properties

		/// <summary>
		/// No property name is passed to GetValue or SetValue. The constructor registers this name
		/// through nameof(FestgelegterDatanormLink), so renaming the property also changes the
		/// registered string.
		/// </summary>
		public string FestgelegterDatanormLink
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteProduktfolgeId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteBauteilId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}


		public string Dachflächenbezeichnung
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// Declared as double? so that an area that was never given can stay null instead of
		/// reading as 0. The registration below uses typeof(double?), and the two types must be
		/// kept the same.
		/// </summary>
		public double? FestgelegteZuEntwässerndeFläche
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public double? FestgelegterSollAbfluss
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// The flag has three states: true, false, and null when nothing was recorded. The
		/// registration uses typeof(bool?) to match.
		/// </summary>
		public bool? IstGedämmt
		{
			get { return GetValue<bool?>(); }
			set { SetValue(value); }
		}

		public bool? IstBeheizt
		{
			get { return GetValue<bool?>(); }
			set { SetValue(value); }
		}

		public bool? HatTrapezblechAnschluss
		{
			get { return GetValue<bool?>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// Version 2, 0 and version 3, 0 have a single seal string, and version 4, 0 splits it into
		/// four numbered properties.
		/// </summary>
		public string FlanschDichtung
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public bool? IstNotentwässerungsSchutz
		{
			get { return GetValue<bool?>(); }
			set { SetValue(value); }
		}

		#endregion

		/// <summary>
		/// Registers all eleven declared properties, in the order they are declared. A property
		/// declared above but left out here would have accessors but no matching definition in the
		/// block.
		/// </summary>
		public DataBlockNotablaufMerkmale_2_0()
		{
			AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));

			AddPropertyDefinition(nameof(Dachflächenbezeichnung), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteZuEntwässerndeFläche), typeof(double?));
			AddPropertyDefinition(nameof(FestgelegterSollAbfluss), typeof(double?));
			AddPropertyDefinition(nameof(IstGedämmt), typeof(bool?));
			AddPropertyDefinition(nameof(IstBeheizt), typeof(bool?));
			AddPropertyDefinition(nameof(HatTrapezblechAnschluss), typeof(bool?));
			AddPropertyDefinition(nameof(FlanschDichtung), typeof(string));
			AddPropertyDefinition(nameof(IstNotentwässerungsSchutz), typeof(bool?));
		}
	}


	/// <summary>
	/// Version 3, 0 keeps every 2, 0 property with the same name and type, and adds
	/// FestgelegteHöheDachablauf.
	/// </summary>
	[DataBlockDefinition(3, 0, "NotablaufMerkmale")]
	public class DataBlockNotablaufMerkmale_3_0 : DataBlock
	{
		#region Properties

		public string FestgelegterDatanormLink
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteProduktfolgeId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteBauteilId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}


		public string Dachflächenbezeichnung
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public double? FestgelegteZuEntwässerndeFläche
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public double? FestgelegterSollAbfluss
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public bool? IstGedämmt
		{
			get { return GetValue<bool?>(); }
			set { SetValue(value); }
		}

		public bool? IstBeheizt
		{
			get { return GetValue<bool?>(); }
			set { SetValue(value); }
		}

		public bool? HatTrapezblechAnschluss
		{
			get { return GetValue<bool?>(); }
			set { SetValue(value); }
		}

		public string FlanschDichtung
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public bool? IstNotentwässerungsSchutz
		{
			get { return GetValue<bool?>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// This is the only property not present in version 2, 0. It is nullable, so a height that
		/// was never set stays null.
		/// </summary>
		public double? FestgelegteHöheDachablauf
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		#endregion

		/// <summary>
		/// Registers twelve properties: the eleven carried over from 2, 0 in the same order, plus
		/// the new height at the end.
		/// </summary>
		public DataBlockNotablaufMerkmale_3_0()
		{
			AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));

			AddPropertyDefinition(nameof(Dachflächenbezeichnung), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteZuEntwässerndeFläche), typeof(double?));
			AddPropertyDefinition(nameof(FestgelegterSollAbfluss), typeof(double?));
			AddPropertyDefinition(nameof(IstGedämmt), typeof(bool?));
			AddPropertyDefinition(nameof(IstBeheizt), typeof(bool?));
			AddPropertyDefinition(nameof(HatTrapezblechAnschluss), typeof(bool?));
			AddPropertyDefinition(nameof(FlanschDichtung), typeof(string));
			AddPropertyDefinition(nameof(IstNotentwässerungsSchutz), typeof(bool?));
			AddPropertyDefinition(nameof(FestgelegteHöheDachablauf), typeof(double?));
		}
	}


	/// <summary>
	/// Version 4, 0 keeps the 3, 0 properties except FlanschDichtung. That property is replaced by
	/// four strings, FlanschDichtung1 to FlanschDichtung4, and no 4, 0 property uses the old name.
	/// </summary>
	[DataBlockDefinition(4, 0, "NotablaufMerkmale")]
	public class DataBlockNotablaufMerkmale_4_0 : DataBlock
	{
		#region Properties

		public string FestgelegterDatanormLink
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteProduktfolgeId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteBauteilId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}


		public string Dachflächenbezeichnung
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public double? FestgelegteZuEntwässerndeFläche
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public double? FestgelegterSollAbfluss
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public bool? IstGedämmt
		{
			get { return GetValue<bool?>(); }
			set { SetValue(value); }
		}

		public bool? IstBeheizt
		{
			get { return GetValue<bool?>(); }
			set { SetValue(value); }
		}

		public bool? HatTrapezblechAnschluss
		{
			get { return GetValue<bool?>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// This is the first of four separate seal slots. Each slot is its own registered string
		/// rather than an entry in a collection, so the count of four is fixed by the shape of the
		/// class.
		/// </summary>
		public string FlanschDichtung1
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FlanschDichtung2
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FlanschDichtung3
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FlanschDichtung4
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public bool? IstNotentwässerungsSchutz
		{
			get { return GetValue<bool?>(); }
			set { SetValue(value); }
		}

		public double? FestgelegteHöheDachablauf
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		#endregion

		/// <summary>
		/// Registers fifteen properties: three identifiers, six roof and flow values, four seal
		/// slots, the protection flag and the height.
		/// </summary>
		public DataBlockNotablaufMerkmale_4_0()
		{
			AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));

			AddPropertyDefinition(nameof(Dachflächenbezeichnung), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteZuEntwässerndeFläche), typeof(double?));
			AddPropertyDefinition(nameof(FestgelegterSollAbfluss), typeof(double?));
			AddPropertyDefinition(nameof(IstGedämmt), typeof(bool?));
			AddPropertyDefinition(nameof(IstBeheizt), typeof(bool?));
			AddPropertyDefinition(nameof(HatTrapezblechAnschluss), typeof(bool?));
			AddPropertyDefinition(nameof(FlanschDichtung1), typeof(string));
			AddPropertyDefinition(nameof(FlanschDichtung2), typeof(string));
			AddPropertyDefinition(nameof(FlanschDichtung3), typeof(string));
			AddPropertyDefinition(nameof(FlanschDichtung4), typeof(string));
			AddPropertyDefinition(nameof(IstNotentwässerungsSchutz), typeof(bool?));
			AddPropertyDefinition(nameof(FestgelegteHöheDachablauf), typeof(double?));
		}
	}

	#endregion NotablaufMerkmale

	#region OffenerSchachtMerkmale

	/// <summary>
	/// OffenerSchachtMerkmale has only this version, 1, 0.
	/// </summary>
	[DataBlockDefinition(1, 0, "OffenerSchachtMerkmale")]
	public class DataBlockOffenerSchachtMerkmale_1_0 : DataBlock
	{
		#region Properties

		public string FestgelegterDatanormLink
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteProduktfolgeId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteBauteilId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// Declared as a plain bool rather than bool?, unlike the flags in the NotablaufMerkmale
		/// blocks, so this property has no null state. Its registration uses typeof(bool) to match.
		/// </summary>
		public bool IstOffenerSchacht
		{
			get { return GetValue<bool>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// Deckelhöhe and Eingangshöhe are nullable doubles. The same two names and types appear
		/// again in RegenrückhalteraumMerkmale 2, 0.
		/// </summary>
		public double? Deckelhöhe
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public double? Eingangshöhe
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public string Freiflächenbezeichnung
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		#endregion

		/// <summary>
		/// Registers seven properties: the three identifier strings first, then the four shaft
		/// values.
		/// </summary>
		public DataBlockOffenerSchachtMerkmale_1_0()
		{
			AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));

			AddPropertyDefinition(nameof(IstOffenerSchacht), typeof(bool));
			AddPropertyDefinition(nameof(Deckelhöhe), typeof(double?));
			AddPropertyDefinition(nameof(Eingangshöhe), typeof(double?));
			AddPropertyDefinition(nameof(Freiflächenbezeichnung), typeof(string));
		}
	}

	#endregion OffenerSchachtMerkmale

	#region PufferspeicherDurchflossenMerkmale

	/// <summary>
	/// The only version of PufferspeicherDurchflossenMerkmale. Unlike the other blocks, its first
	/// property is a temperature, not the identifier strings.
	/// </summary>
	[DataBlockDefinition(1, 0, "PufferspeicherDurchflossenMerkmale")]
	public class DataBlockPufferspeicherDurchflossenMerkmale_1_0 : DataBlock
	{
		#region Properties

		/// <summary>
		/// Nullable double, so an unspecified return temperature stays null rather than 0.
		/// </summary>
		public double? FestgelegteRücklaufTemperatur
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public string FestgelegterDatanormLink
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteProduktfolgeId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteBauteilId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public double? NachladeLeistung
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public double? ÜberbrückungsZeit
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public double? FestgelegterInhalt
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		#endregion

		/// <summary>
		/// Registers seven properties in the same order they are declared, starting with the
		/// temperature. Every value type here is double?, so any of them can be unset.
		/// </summary>
		public DataBlockPufferspeicherDurchflossenMerkmale_1_0()
		{
			AddPropertyDefinition(nameof(FestgelegteRücklaufTemperatur), typeof(double?));
			AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
			AddPropertyDefinition(nameof(NachladeLeistung), typeof(double?));
			AddPropertyDefinition(nameof(ÜberbrückungsZeit), typeof(double?));
			AddPropertyDefinition(nameof(FestgelegterInhalt), typeof(double?));
		}
	}

	#endregion PufferspeicherDurchflossenMerkmale

	#region PumpenMerkmale

	/// <summary>
	/// The pump block carries only the three identifier strings that every block in this type set
	/// shares.
	/// </summary>
	[DataBlockDefinition(1, 0, "PumpenMerkmale")]
	public class DataBlockPumpenMerkmale_1_0 : DataBlock
	{
		#region Properties

		public string FestgelegterDatanormLink
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteProduktfolgeId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteBauteilId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		#endregion

		/// <summary>
		/// Registers three string properties, each with typeof(string) to match its getter.
		/// </summary>
		public DataBlockPumpenMerkmale_1_0()
		{
			AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
		}
	}

	#endregion PumpenMerkmale

	#region PumpStationMerkmale

	/// <summary>
	/// PumpStationMerkmale version 1, 0: the common identifiers plus one volume value.
	/// </summary>
	[DataBlockDefinition(1, 0, "PumpStationMerkmale")]
	public class DataBlockPumpStationMerkmale_1_0 : DataBlock
	{
		#region Properties

		public string FestgelegterDatanormLink
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteProduktfolgeId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteBauteilId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// Nullable, so a volume that was never given stays null and cannot be mistaken for a
		/// volume of 0.
		/// </summary>
		public double? Nutzvolumen
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		#endregion

		public DataBlockPumpStationMerkmale_1_0()
		{
			AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
			// The volume is registered last, after the identifiers, matching its position among
			// the declarations.
			AddPropertyDefinition(nameof(Nutzvolumen), typeof(double?));
		}
	}

	#endregion PumpStationMerkmale

	#region RegenrückhalteraumMerkmale

	/// <summary>
	/// Version 1, 0 of RegenrückhalteraumMerkmale. The numeric values come first and the identifier
	/// strings follow them.
	/// </summary>
	[DataBlockDefinition(1, 0, "RegenrückhalteraumMerkmale")]
	public class DataBlockRegenrückhalteraumMerkmale_1_0 : DataBlock
	{
		#region Properties

		public double? Regenrückhalteraum
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public double? Drosselabfluss
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// Declared as int, not int?, so this property cannot hold null. The getter type and
		/// typeof(int) in the constructor must stay the same.
		/// </summary>
		public int WiederkehrzeitInJahren
		{
			get { return GetValue<int>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// A non-nullable double, unlike the nullable Regenrückhalteraum and Drosselabfluss beside
		/// it. It is registered with typeof(double) to match.
		/// </summary>
		public double Zuschlagsfaktor
		{
			get { return GetValue<double>(); }
			set { SetValue(value); }
		}

		public string FestgelegterDatanormLink
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteProduktfolgeId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteBauteilId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}
		
		#endregion

		/// <summary>
		/// Registers seven properties: two nullable doubles, the int, the non-nullable double and
		/// the three identifier strings.
		/// </summary>
		public DataBlockRegenrückhalteraumMerkmale_1_0()
		{
			AddPropertyDefinition(nameof(Regenrückhalteraum), typeof(double?));
			AddPropertyDefinition(nameof(Drosselabfluss), typeof(double?));
			AddPropertyDefinition(nameof(WiederkehrzeitInJahren), typeof(int));
			AddPropertyDefinition(nameof(Zuschlagsfaktor), typeof(double));
			AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
		}
	}

	/// <summary>
	/// Version 2, 0 keeps all seven 1, 0 properties with unchanged names and types. It adds
	/// Deckelhöhe, Eingangshöhe and Freiflächenbezeichnung, the same three that
	/// OffenerSchachtMerkmale 1, 0 declares.
	/// </summary>
	[DataBlockDefinition(2, 0, "RegenrückhalteraumMerkmale")]
	public class DataBlockRegenrückhalteraumMerkmale_2_0 : DataBlock
	{
		#region Properties

		public double? Regenrückhalteraum
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public double? Drosselabfluss
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public int WiederkehrzeitInJahren
		{
			get { return GetValue<int>(); }
			set { SetValue(value); }
		}

		public double Zuschlagsfaktor
		{
			get { return GetValue<double>(); }
			set { SetValue(value); }
		}

		public string FestgelegterDatanormLink
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteProduktfolgeId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteBauteilId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// This is the first of the three properties added in 2, 0. It is nullable, so a height
		/// that was never given stays null.
		/// </summary>
		public double? Deckelhöhe
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public double? Eingangshöhe
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// A free-text name. The same property name is used in the OffenerSchachtMerkmale and
		/// RegenspendenwechselMerkmale blocks.
		/// </summary>
		public string Freiflächenbezeichnung
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		#endregion
		
		/// <summary>
		/// Registers ten properties. The first seven follow the 1, 0 order exactly, and the three
		/// new ones are registered after them.
		/// </summary>
		public DataBlockRegenrückhalteraumMerkmale_2_0()
		{
			AddPropertyDefinition(nameof(Regenrückhalteraum), typeof(double?));
			AddPropertyDefinition(nameof(Drosselabfluss), typeof(double?));
			AddPropertyDefinition(nameof(WiederkehrzeitInJahren), typeof(int));
			AddPropertyDefinition(nameof(Zuschlagsfaktor), typeof(double));
			AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
			AddPropertyDefinition(nameof(Deckelhöhe), typeof(double?));
			AddPropertyDefinition(nameof(Eingangshöhe), typeof(double?));
			AddPropertyDefinition(nameof(Freiflächenbezeichnung), typeof(string));
		}
	}

	#endregion RegenrückhalteraumMerkmale

	#region RegenspendenwechselMerkmale

	/// <summary>
	/// RegenspendenwechselMerkmale has one version. It holds four strings and no numeric values.
	/// </summary>
	[DataBlockDefinition(1, 0, "RegenspendenwechselMerkmale")]
	public class DataBlockRegenspendenwechselMerkmale_1_0 : DataBlock
	{
		#region Properties

		public string Freiflächenbezeichnung
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegterDatanormLink
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteProduktfolgeId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteBauteilId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		#endregion

		public DataBlockRegenspendenwechselMerkmale_1_0()
		{
			// Freiflächenbezeichnung is registered first, ahead of the identifier strings,
			// matching the declaration order above.
			AddPropertyDefinition(nameof(Freiflächenbezeichnung), typeof(string));
			AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
		}
	}


	#endregion RegenspendenwechselMerkmale

	#region RegulierVentilMerkmale

	/// <summary>
	/// RegulierVentilMerkmale version 1, 0: three valve values followed by the common identifier
	/// strings.
	/// </summary>
	[DataBlockDefinition(1, 0, "RegulierVentilMerkmale")]
	public class DataBlockRegulierVentilMerkmale_1_0 : DataBlock
	{
		#region Properties

		/// <summary>
		/// Nullable double, so a valve without a given value keeps null.
		/// </summary>
		public double? KvWert
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// Kept as a string rather than a number, so any text is stored exactly as it is set.
		/// </summary>
		public string Einstellwert
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// Nullable double like KvWert. It is registered with typeof(double?) in the constructor.
		/// </summary>
		public double? Differenzdruck
		{
			get { return GetValue<double?>(); }
			set { SetValue(value); }
		}

		public string FestgelegterDatanormLink
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteProduktfolgeId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		public string FestgelegteBauteilId
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		#endregion

		/// <summary>
		/// Registers six properties: three valve values, then the three identifiers, in declaration
		/// order.
		/// </summary>
		public DataBlockRegulierVentilMerkmale_1_0()
		{
			AddPropertyDefinition(nameof(KvWert), typeof(double?));
			AddPropertyDefinition(nameof(Einstellwert), typeof(string));
			AddPropertyDefinition(nameof(Differenzdruck), typeof(double?));
			AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
			AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
		}
	}

	#endregion RegulierVentilMerkmale

}
