namespace Talrovel.Lorrivan.Simulation.Ui.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Talrovel.Lorrivan.Simulation.Ui.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string DashboardItem_CirculatingPipeNetworkContent {
            get {
                return ResourceManager.GetString("DashboardItem_CirculatingPipeNetworkContent", resourceCulture);
            }
        }

        internal static string DashboardItem_ExchangedPipeNetworkContent {
            get {
                return ResourceManager.GetString("DashboardItem_ExchangedPipeNetworkContent", resourceCulture);
            }
        }

        internal static string DashboardItem_ExtractedWater {
            get {
                return ResourceManager.GetString("DashboardItem_ExtractedWater", resourceCulture);
            }
        }

        internal static string DashboardItem_TotalPipeNetworkContent {
            get {
                return ResourceManager.GetString("DashboardItem_TotalPipeNetworkContent", resourceCulture);
            }
        }

        internal static string DashboardItem_TotalTime {
            get {
                return ResourceManager.GetString("DashboardItem_TotalTime", resourceCulture);
            }
        }

        internal static string DashboardItem_UnexchangedPipeNetworkContent {
            get {
                return ResourceManager.GetString("DashboardItem_UnexchangedPipeNetworkContent", resourceCulture);
            }
        }

        internal static string TemperatureCurveControl_Teilstrecke {
            get {
                return ResourceManager.GetString("TemperatureCurveControl_Teilstrecke", resourceCulture);
            }
        }

        internal static string PieItemType_Ausgetauscht {
            get {
                return ResourceManager.GetString("PieItemType_Ausgetauscht", resourceCulture);
            }
        }

        internal static string PieItemType_NichtAusgetauscht {
            get {
                return ResourceManager.GetString("PieItemType_NichtAusgetauscht", resourceCulture);
            }
        }

        internal static string PieItemType_Zirkulierend {
            get {
                return ResourceManager.GetString("PieItemType_Zirkulierend", resourceCulture);
            }
        }

        internal static string EntnahmeDetailsControl_Entnahmevolumen {
            get {
                return ResourceManager.GetString("EntnahmeDetailsControl_Entnahmevolumen", resourceCulture);
            }
        }

        internal static string EntnahmeDetailsControl_Entnahmevolumenstrom {
            get {
                return ResourceManager.GetString("EntnahmeDetailsControl_Entnahmevolumenstrom", resourceCulture);
            }
        }

        internal static string EntnahmeDetailsControl_Geodätische_Höhe {
            get {
                return ResourceManager.GetString("EntnahmeDetailsControl_Geodätische_Höhe", resourceCulture);
            }
        }

        internal static string EntnahmeDetailsControl_Fließdruck {
            get {
                return ResourceManager.GetString("EntnahmeDetailsControl_Fließdruck", resourceCulture);
            }
        }
    }
}
