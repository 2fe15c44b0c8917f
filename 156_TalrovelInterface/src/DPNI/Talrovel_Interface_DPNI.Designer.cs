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
    }
}
