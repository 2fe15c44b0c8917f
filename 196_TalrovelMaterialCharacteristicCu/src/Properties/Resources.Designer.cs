namespace Talrovel.Material.CharacteristicCurves.Properties
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Reflection;
	using System.Resources;

	/// <summary>
	///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
	/// </summary>
	// Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
	// -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
	// Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
	// mit der Option /str erneut aus, oder erstellen Sie Ihr VS-Projekt neu.
	[GeneratedCode( "System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0" )]
	[DebuggerNonUserCode]
	public class Resources
	{
		private static ResourceManager? resourceMan;

		private static CultureInfo? resourceCulture;

		internal Resources()
		{
		}

		/// <summary>
		///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public static ResourceManager? ResourceManager
		{
			get
			{
				if ( resourceMan == null )
				{
					ResourceManager temp = new ResourceManager( "Talrovel.Material.CharacteristicCurves.Properties.Resources", typeof( Resources ).Assembly );
					resourceMan = temp;
				}

				return resourceMan;
			}
		}

		/// <summary>
		///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
		///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public static CultureInfo? Culture
		{
			get
			{
				return resourceCulture;
			}

			set
			{
				resourceCulture = value;
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Minimaler Durchfluss ähnelt.
		/// </summary>
		public static string? ArmaturCharacteristicCurve_Create_Minimaler_Durchfluss
		{
			get
			{
				return ResourceManager.GetString( "ArmaturCharacteristicCurve_Create_Minimaler_Durchfluss", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Durchfluss ähnelt.
		/// </summary>
		public static string? ArmaturCharacteristicCurveFactory_AddXAxis_Durchfluss
		{
			get
			{
				return ResourceManager.GetString( "ArmaturCharacteristicCurveFactory_AddXAxis_Durchfluss", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Druck ähnelt.
		/// </summary>
		public static string? ArmaturCharacteristicCurveFactory_AddYAxis_Druck
		{
			get
			{
				return ResourceManager.GetString( "ArmaturCharacteristicCurveFactory_AddYAxis_Druck", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Druck [hPa] ähnelt.
		/// </summary>
		public static string? ArmaturCharacteristicCurveFactory_AddYAxis_Druck_hPa
		{
			get
			{
				return ResourceManager.GetString( "ArmaturCharacteristicCurveFactory_AddYAxis_Druck_hPa", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Druckverlust [hPa] ähnelt.
		/// </summary>
		public static string? ArmaturCharacteristicCurveFactory_AddYAxis_Druckverlust__hPa_
		{
			get
			{
				return ResourceManager.GetString( "ArmaturCharacteristicCurveFactory_AddYAxis_Druckverlust__hPa_", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Max. Differenzdruck ähnelt.
		/// </summary>
		public static string? AufKvWertEinstellbaresVentilCharacteristicCurve_Create_dp_Max
		{
			get
			{
				return ResourceManager.GetString( "AufKvWertEinstellbaresVentilCharacteristicCurve_Create_dp_Max", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Max. Differenzdruck für geräuschfreies Regeln ähnelt.
		/// </summary>
		public static string? AufKvWertEinstellbaresVentilCharacteristicCurve_Create_dp_Max_Geräusch
		{
			get
			{
				return ResourceManager.GetString( "AufKvWertEinstellbaresVentilCharacteristicCurve_Create_dp_Max_Geräusch", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Einstellwert ähnelt.
		/// </summary>
		public static string? AufKvWertEinstellbaresVentilCharacteristicCurve_CreateKvValueCurve_Einstellwert
		{
			get
			{
				return ResourceManager.GetString( "AufKvWertEinstellbaresVentilCharacteristicCurve_CreateKvValueCurve_Einstellwert", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Kv_Soll ähnelt.
		/// </summary>
		public static string? AufKvWertEinstellbaresVentilCharacteristicCurve_CreateKvValueCurve_Kv_Soll
		{
			get
			{
				return ResourceManager.GetString( "AufKvWertEinstellbaresVentilCharacteristicCurve_CreateKvValueCurve_Kv_Soll", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Druckverlust ähnelt.
		/// </summary>
		public static string? CharacteristicCurve_DruckVerlust
		{
			get
			{
				return ResourceManager.GetString( "CharacteristicCurve_DruckVerlust", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Primärseite ähnelt.
		/// </summary>
		public static string? CharacteristicCurve_FrischwasserStationCurveTypePrimärseite
		{
			get
			{
				return ResourceManager.GetString( "CharacteristicCurve_FrischwasserStationCurveTypePrimärseite", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Sekundärseite ähnelt.
		/// </summary>
		public static string? CharacteristicCurve_FrischwasserStationCurveTypeSekundärseite
		{
			get
			{
				return ResourceManager.GetString( "CharacteristicCurve_FrischwasserStationCurveTypeSekundärseite", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Regel-Differenz÷1K ähnelt.
		/// </summary>
		public static string? CurveType_RegelDifferenz1K
		{
			get
			{
				return ResourceManager.GetString( "CurveType_RegelDifferenz1K", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Regel-Differenz÷2K ähnelt.
		/// </summary>
		public static string? CurveType_RegelDifferenz2K
		{
			get
			{
				return ResourceManager.GetString( "CurveType_RegelDifferenz2K", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Druck-Kennlinie ähnelt.
		/// </summary>
		public static string? CurveType_ThermostatVentil_DruckKennlinie
		{
			get
			{
				return ResourceManager.GetString( "CurveType_ThermostatVentil_DruckKennlinie", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Kv-Wert ÷ Einstellung ähnelt.
		/// </summary>
		public static string? CurveType_ThermostatVentil_KvWert_Einstellung
		{
			get
			{
				return ResourceManager.GetString( "CurveType_ThermostatVentil_KvWert_Einstellung", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Volumenströme ÷ Einstellung ähnelt.
		/// </summary>
		public static string? CurveType_ThermostatVentil_Volumenstrom_Einstellung
		{
			get
			{
				return ResourceManager.GetString( "CurveType_ThermostatVentil_Volumenstrom_Einstellung", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Einstellband ähnelt.
		/// </summary>
		public static string? DrosselArmaturAutomatischCharacteristicCurve_Create_Einstellband
		{
			get
			{
				return ResourceManager.GetString( "DrosselArmaturAutomatischCharacteristicCurve_Create_Einstellband", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Druck-Δp ähnelt.
		/// </summary>
		public static string? DrosselArmaturAutomatischCharacteristicCurve_X_Axes_Title
		{
			get
			{
				return ResourceManager.GetString( "DrosselArmaturAutomatischCharacteristicCurve_X_Axes_Title", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Druck-Δp ähnelt.
		/// </summary>
		public static string? DrosselArmaturAutomatischCharacteristicCurve_Y_Axes_Title
		{
			get
			{
				return ResourceManager.GetString( "DrosselArmaturAutomatischCharacteristicCurve_Y_Axes_Title", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Max. Differenzdruck [hPa] ähnelt.
		/// </summary>
		public static string? DrosselArmaturCharacteristicCurveFactory_Create_dp_Max
		{
			get
			{
				return ResourceManager.GetString( "DrosselArmaturCharacteristicCurveFactory_Create_dp_Max", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Max. Differenzdruck für geräuschfreies Regeln [hPa] ähnelt.
		/// </summary>
		public static string? DrosselArmaturCharacteristicCurveFactory_Create_dp_Max_Geräusch
		{
			get
			{
				return ResourceManager.GetString( "DrosselArmaturCharacteristicCurveFactory_Create_dp_Max_Geräusch", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Einstellwert ähnelt.
		/// </summary>
		public static string? DrosselArmaturManuellCharacteristicCurveFactory_CreateKvValueCurve_Einstellwert
		{
			get
			{
				return ResourceManager.GetString( "DrosselArmaturManuellCharacteristicCurveFactory_CreateKvValueCurve_Einstellwert", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Kv_Soll ähnelt.
		/// </summary>
		public static string? DrosselArmaturManuellCharacteristicCurveFactory_CreateKvValueCurve_Kv_Soll
		{
			get
			{
				return ResourceManager.GetString( "DrosselArmaturManuellCharacteristicCurveFactory_CreateKvValueCurve_Kv_Soll", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Kv-Wert in % ähnelt.
		/// </summary>
		public static string? DrosselArmaturManuellCharacteristicCurveFactory_CreateKvValueCurve_Kv_Wert_in__0_
		{
			get
			{
				return ResourceManager.GetString( "DrosselArmaturManuellCharacteristicCurveFactory_CreateKvValueCurve_Kv_Wert_in__0_", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die l/h ähnelt.
		/// </summary>
		public static string? Durchfluss_Unit_l_h
		{
			get
			{
				return ResourceManager.GetString( "Durchfluss_Unit_l_h", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die l/min ähnelt.
		/// </summary>
		public static string? Durchfluss_Unit_l_min
		{
			get
			{
				return ResourceManager.GetString( "Durchfluss_Unit_l_min", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die l/s ähnelt.
		/// </summary>
		public static string? Durchfluss_Unit_l_s
		{
			get
			{
				return ResourceManager.GetString( "Durchfluss_Unit_l_s", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die m³/h ähnelt.
		/// </summary>
		public static string? Durchfluss_Unit_m3_h
		{
			get
			{
				return ResourceManager.GetString( "Durchfluss_Unit_m3_h", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Bitte denken Sie auch an die Hinweise zur Interpretation und Verwendung der Grenzkurve ähnelt.
		/// </summary>
		public static string? Hinweis_Turbulenz_Teil_1
		{
			get
			{
				return ResourceManager.GetString( "Hinweis_Turbulenz_Teil_1", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Die Turbulenzen beginnen ab ähnelt.
		/// </summary>
		public static string? Hinweis_Turbulenz_Teil_2
		{
			get
			{
				return ResourceManager.GetString( "Hinweis_Turbulenz_Teil_2", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Maschenkennlinie ähnelt.
		/// </summary>
		public static string? Maschenkennlinie
		{
			get
			{
				return ResourceManager.GetString( "Maschenkennlinie", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Mindestfließdruck ähnelt.
		/// </summary>
		public static string? Mindestfließdruck
		{
			get
			{
				return ResourceManager.GetString( "Mindestfließdruck", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Ringkennlinie ähnelt.
		/// </summary>
		public static string? Ringkennlinie
		{
			get
			{
				return ResourceManager.GetString( "Ringkennlinie", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Ringkennlinie ähnelt.
		/// </summary>
		public static string? Ringkennlinie_Mesh
		{
			get
			{
				return ResourceManager.GetString( "Ringkennlinie_Mesh", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Ringkennlinie ähnelt.
		/// </summary>
		public static string? Ringkennlinie_SimplePressure
		{
			get
			{
				return ResourceManager.GetString( "Ringkennlinie_SimplePressure", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Strömungsgeschwindigkeit ähnelt.
		/// </summary>
		public static string? StrömungsgeschwindigkeitsLinie_Label
		{
			get
			{
				return ResourceManager.GetString( "StrömungsgeschwindigkeitsLinie_Label", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die StrömungsgeschwindigkeitStrömungsgeschwindigkeit ähnelt.
		/// </summary>
		public static string? StrömungsgeschwindigkeitVarName
		{
			get
			{
				return ResourceManager.GetString( "StrömungsgeschwindigkeitVarName", resourceCulture );
			}
		}

		/// <summary>
		///   Sucht eine lokalisierte Zeichenfolge, die Volumenstromregler: Volumenstrom in ähnelt.
		/// </summary>
		public static string? VolumenstromRegler_Volumenstrom_in
		{
			get
			{
				return ResourceManager.GetString( "VolumenstromRegler_Volumenstrom_in", resourceCulture );
			}
		}
	}
}
