namespace Talrovel.Interface {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   (the strings of Talrovel.Interface.resx that the built files use).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Talrovel_Interface {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Talrovel_Interface() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talrovel.Interface.Talrovel.Interface", typeof(Talrovel_Interface).Assembly);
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

        internal static string WrongFileFormat {
            get {
                return ResourceManager.GetString("WrongFileFormat", resourceCulture);
            }
        }

        internal static string DemoVersion {
            get {
                return ResourceManager.GetString("DemoVersion", resourceCulture);
            }
        }

        internal static string LoadFileError {
            get {
                return ResourceManager.GetString("LoadFileError", resourceCulture);
            }
        }

        internal static string QUEST_DELETE_LABELTYPE {
            get {
                return ResourceManager.GetString("QUEST_DELETE_LABELTYPE", resourceCulture);
            }
        }
    }
}
