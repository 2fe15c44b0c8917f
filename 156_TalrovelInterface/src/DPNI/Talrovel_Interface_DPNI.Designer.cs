namespace Talrovel.Interface.DPNI {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   (the strings of Talrovel.Interface.DPNI.resx that the built files use).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Talrovel_Interface_DPNI {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Talrovel_Interface_DPNI() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talrovel.Interface.DPNI.Talrovel.Interface.DPNI", typeof(Talrovel_Interface_DPNI).Assembly);
                    resourceMan = temp;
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

        internal static string CHECKER_OpenConnections {
            get {
                return ResourceManager.GetString("CHECKER_OpenConnections", resourceCulture);
            }
        }

        internal static string HIT_OpenConnection {
            get {
                return ResourceManager.GetString("HIT_OpenConnection", resourceCulture);
            }
        }

        internal static string CHECKER_LinesWithNullLength {
            get {
                return ResourceManager.GetString("CHECKER_LinesWithNullLength", resourceCulture);
            }
        }

        internal static string HIT_LineWithNulllength {
            get {
                return ResourceManager.GetString("HIT_LineWithNulllength", resourceCulture);
            }
        }
    
        internal static string ATTENTION {
            get {
                return ResourceManager.GetString("ATTENTION", resourceCulture);
            }
        }

        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        internal static string Error_MustEvaluated {
            get {
                return ResourceManager.GetString("Error_MustEvaluated", resourceCulture);
            }
        }

        internal static string Error_MustCalculated {
            get {
                return ResourceManager.GetString("Error_MustCalculated", resourceCulture);
            }
        }

        internal static string UPWExportFilter {
            get {
                return ResourceManager.GetString("UPWExportFilter", resourceCulture);
            }
        }

        internal static string UPWImportFilter {
            get {
                return ResourceManager.GetString("UPWImportFilter", resourceCulture);
            }
        }

        internal static string Analysis_SectionData {
            get {
                return ResourceManager.GetString("Analysis_SectionData", resourceCulture);
            }
        }

        internal static string Analysis_Flowpath {
            get {
                return ResourceManager.GetString("Analysis_Flowpath", resourceCulture);
            }
        }

        internal static string Analysis_FixedDimensions {
            get {
                return ResourceManager.GetString("Analysis_FixedDimensions", resourceCulture);
            }
        }

        internal static string Analysis_NotInsulate {
            get {
                return ResourceManager.GetString("Analysis_NotInsulate", resourceCulture);
            }
        }

        internal static string Analysis_NotInsulateVL {
            get {
                return ResourceManager.GetString("Analysis_NotInsulateVL", resourceCulture);
            }
        }

        internal static string Analysis_NotInsulateRL {
            get {
                return ResourceManager.GetString("Analysis_NotInsulateRL", resourceCulture);
            }
        }

        internal static string Analysis_NotInsulateTW {
            get {
                return ResourceManager.GetString("Analysis_NotInsulateTW", resourceCulture);
            }
        }

        internal static string Analysis_NotInsulateTWW {
            get {
                return ResourceManager.GetString("Analysis_NotInsulateTWW", resourceCulture);
            }
        }

        internal static string Analysis_NotInsulateTWZ {
            get {
                return ResourceManager.GetString("Analysis_NotInsulateTWZ", resourceCulture);
            }
        }

        internal static string Analysis_PipeTypes {
            get {
                return ResourceManager.GetString("Analysis_PipeTypes", resourceCulture);
            }
        }

        internal static string Analysis_PipeDimensions {
            get {
                return ResourceManager.GetString("Analysis_PipeDimensions", resourceCulture);
            }
        }

        internal static string Analysis_Flowspeed {
            get {
                return ResourceManager.GetString("Analysis_Flowspeed", resourceCulture);
            }
        }

        internal static string Analysis_DischargeTime {
            get {
                return ResourceManager.GetString("Analysis_DischargeTime", resourceCulture);
            }
        }

        internal static string Analysis_FlowpathWithoutBalancePressure {
            get {
                return ResourceManager.GetString("Analysis_FlowpathWithoutBalancePressure", resourceCulture);
            }
        }
    
        internal static string CheckPipeWork {
            get {
                return ResourceManager.GetString("CheckPipeWork", resourceCulture);
            }
        }

        internal static string AnalysePipeWork {
            get {
                return ResourceManager.GetString("AnalysePipeWork", resourceCulture);
            }
        }

        internal static string Analyse {
            get {
                return ResourceManager.GetString("Analyse", resourceCulture);
            }
        }
    }
}
