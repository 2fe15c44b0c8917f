namespace Talrovel.Lorrivan.Simulation.Strategies.Properties
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal Resources() {
		}

		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talrovel.Lorrivan.Simulation.Strategies.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		internal static string AllAtTheSameTimeStrategy_Description {
			get {
				return ResourceManager.GetString("AllAtTheSameTimeStrategy_Description", resourceCulture);
			}
		}

		internal static string AllAtTheSameTimeStrategy_Name {
			get {
				return ResourceManager.GetString("AllAtTheSameTimeStrategy_Name", resourceCulture);
			}
		}

		internal static string ConsistentFastStrategy_Description {
			get {
				return ResourceManager.GetString("ConsistentFastStrategy_Description", resourceCulture);
			}
		}

		internal static string ConsistentFastStrategy_Name {
			get {
				return ResourceManager.GetString("ConsistentFastStrategy_Name", resourceCulture);
			}
		}

		internal static string ConsistentStrategy_Description {
			get {
				return ResourceManager.GetString("ConsistentStrategy_Description", resourceCulture);
			}
		}

		internal static string ConsistentStrategy_EvenRinsingTechnique {
			get {
				return ResourceManager.GetString("ConsistentStrategy_EvenRinsingTechnique", resourceCulture);
			}
		}

		internal static string EntnahmetabelleMessageGenerator_InvalidHandle {
			get {
				return ResourceManager.GetString("EntnahmetabelleMessageGenerator_InvalidHandle", resourceCulture);
			}
		}

		internal static string EntnahmetabelleName {
			get {
				return ResourceManager.GetString("EntnahmetabelleName", resourceCulture);
			}
		}

		internal static string EntnahmetabelleStrategy_Entnahmetabellendatei_Erforderlich {
			get {
				return ResourceManager.GetString("EntnahmetabelleStrategy_Entnahmetabellendatei_Erforderlich", resourceCulture);
			}
		}

		internal static string HygienicFastStrategy_Description {
			get {
				return ResourceManager.GetString("HygienicFastStrategy_Description", resourceCulture);
			}
		}

		internal static string HygienicFastStrategy_Name {
			get {
				return ResourceManager.GetString("HygienicFastStrategy_Name", resourceCulture);
			}
		}

		internal static string HygienicStrategy_Description {
			get {
				return ResourceManager.GetString("HygienicStrategy_Description", resourceCulture);
			}
		}

		internal static string HygienicStrategy_Name {
			get {
				return ResourceManager.GetString("HygienicStrategy_Name", resourceCulture);
			}
		}

		internal static string InbetriebnahmeEN804Strategy_SuccessMessage {
			get {
				return ResourceManager.GetString("InbetriebnahmeEN804Strategy_SuccessMessage", resourceCulture);
			}
		}

		internal static string InbetriebnahmeEN8064_Hint {
			get {
				return ResourceManager.GetString("InbetriebnahmeEN8064_Hint", resourceCulture);
			}
		}

		internal static string InbetriebnahmeGleichmäßigStrategy_Description {
			get {
				return ResourceManager.GetString("InbetriebnahmeGleichmäßigStrategy_Description", resourceCulture);
			}
		}

		internal static string InbetriebnahmeGleichmäßigStrategy_Name {
			get {
				return ResourceManager.GetString("InbetriebnahmeGleichmäßigStrategy_Name", resourceCulture);
			}
		}

		internal static string InbetriebnahmeHygienischStrategy_Description {
			get {
				return ResourceManager.GetString("InbetriebnahmeHygienischStrategy_Description", resourceCulture);
			}
		}

		internal static string InbetriebnahmeHygienischStrategy_Name {
			get {
				return ResourceManager.GetString("InbetriebnahmeHygienischStrategy_Name", resourceCulture);
			}
		}

		internal static string InbetriebnahmeNachDinEn806_4_Name {
			get {
				return ResourceManager.GetString("InbetriebnahmeNachDinEn806_4_Name", resourceCulture);
			}
		}

		internal static string SpültechnikMessageGenerator_MaxFließgeschw {
			get {
				return ResourceManager.GetString("SpültechnikMessageGenerator_MaxFließgeschw", resourceCulture);
			}
		}

		internal static string SpültechnikMessageGenerator_MinFließgeschwAbDn50 {
			get {
				return ResourceManager.GetString("SpültechnikMessageGenerator_MinFließgeschwAbDn50", resourceCulture);
			}
		}

		internal static string SpültechnikMessageGenerator_MinFließgeschwBisDn50 {
			get {
				return ResourceManager.GetString("SpültechnikMessageGenerator_MinFließgeschwBisDn50", resourceCulture);
			}
		}

		internal static string SpültechnikName {
			get {
				return ResourceManager.GetString("SpültechnikName", resourceCulture);
			}
		}

		internal static string StrategyMessageGenerator_CommonSuccessMessage {
			get {
				return ResourceManager.GetString("StrategyMessageGenerator_CommonSuccessMessage", resourceCulture);
			}
		}

		internal static string StrategyMessageGenerator_Error_LongerThan24Hours__Multiple_TS {
			get {
				return ResourceManager.GetString("StrategyMessageGenerator_Error_LongerThan24Hours__Multiple_TS", resourceCulture);
			}
		}

		internal static string StrategyMessageGenerator_Error_LongerThan24Hours_Single_TS {
			get {
				return ResourceManager.GetString("StrategyMessageGenerator_Error_LongerThan24Hours_Single_TS", resourceCulture);
			}
		}

		internal static string StrategyMessageGenerator_Error_NotFullyFlushed_Multiple_TS {
			get {
				return ResourceManager.GetString("StrategyMessageGenerator_Error_NotFullyFlushed_Multiple_TS", resourceCulture);
			}
		}

		internal static string StrategyMessageGenerator_Error_NotFullyFlushed_Single_TS {
			get {
				return ResourceManager.GetString("StrategyMessageGenerator_Error_NotFullyFlushed_Single_TS", resourceCulture);
			}
		}

		internal static string StrategyMessageGenerator_Error_Turbulence_Multiple_TS {
			get {
				return ResourceManager.GetString("StrategyMessageGenerator_Error_Turbulence_Multiple_TS", resourceCulture);
			}
		}

		internal static string StrategyMessageGenerator_Error_Turbulence_Single_TS {
			get {
				return ResourceManager.GetString("StrategyMessageGenerator_Error_Turbulence_Single_TS", resourceCulture);
			}
		}

		internal static string StrategyMessageGenerator_SuccessMessage {
			get {
				return ResourceManager.GetString("StrategyMessageGenerator_SuccessMessage", resourceCulture);
			}
		}
	}
}
